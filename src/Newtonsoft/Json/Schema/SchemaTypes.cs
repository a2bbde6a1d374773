/*
 * Fallback choices for schema ids, and the handler delegate for schema validation events.
 */
namespace Newtonsoft.Json.Schema
{
    public enum UndefinedSchemaIdHandling
    {
        None = 0,
        UseTypeName = 1,
        UseAssemblyQualifiedName = 2,
    }

    public delegate void ValidationEventHandler(object sender, ValidationEventArgs e);
}
