// Stand-in for the NGUI plug-in (see README): UISpriteData, one sprite's place in an atlas.
public class UISpriteData
{
	public string name = "Sprite";
	public int x = 0;
	public int y = 0;
	public int width = 0;
	public int height = 0;
}
