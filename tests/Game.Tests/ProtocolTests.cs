using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xunit;

// J2: every registered message id encodes a filled message and decodes it back equal; a short body decodes to null.
public class ProtocolTests
{
	static readonly object s_Lock = new object();
	static bool s_Registered;

	static SGDP Codec()
	{
		lock (s_Lock)
		{
			if (!s_Registered)
			{
				CliProto.AddEncode_Decode();
				HeaderProto.AddEncode_Decode();
				s_Registered = true;
			}
		}
		return SGDP.GetInstance();
	}

	// The message class of an id: the registered encoder is Encode<Name>, the class is <Name> nested in the same protocol class.
	static CMessage NewMessage(int id)
	{
		var encoders = (IDictionary)typeof(SGDP).GetField("m_Encoders", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Codec());
		MethodInfo method = ((Delegate)encoders[id]).Method;
		string name = method.Name.Substring("Encode".Length);
		Type type = method.DeclaringType.GetNestedType(name) ?? typeof(CliProto).GetNestedType(name) ?? typeof(HeaderProto).GetNestedType(name);
		CMessage msg = (CMessage)Activator.CreateInstance(type);
		msg.id = (ushort)id;
		return msg;
	}

	// Numbers become 1 (within every count bound), arrays get element 0 filled, nested messages are created and filled.
	// A blank fill only creates the missing messages (an encoder writes every slot of a fixed array).
	static object Fill(Type type, object value, bool blank = false)
	{
		if (blank && (type.IsPrimitive || type.IsEnum || type == typeof(string))) return value;
		if (type == typeof(string)) return "a";
		if (type == typeof(bool)) return true;
		if (type.IsEnum) return Enum.ToObject(type, 1);
		if (type.IsPrimitive) return Convert.ChangeType(1, type);
		if (type.IsArray)
		{
			Array array = (Array)value;
			Type element = type.GetElementType();
			for (int i = 0; array != null && i < array.Length; i++)
			{
				// Counted arrays send their count (1) of elements, fixed ones all: element 0 is filled, the other slots hold blank messages.
				array.SetValue(Fill(element, array.GetValue(i), blank || i > 0), i);
			}
			return array;
		}
		if (value == null) value = Activator.CreateInstance(type);
		foreach (FieldInfo field in Fields(type))
		{
			field.SetValue(value, Fill(field.FieldType, field.GetValue(value), blank));
		}
		return value;
	}

	static IEnumerable<FieldInfo> Fields(Type type)
	{
		return type.GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.DeclaringType != typeof(CMessage) && !f.IsInitOnly);
	}

	static void Compare(object expected, object actual, string path, List<string> diffs)
	{
		// A null message slot equals a blank message.
		if (expected is CMessage && actual == null) actual = Activator.CreateInstance(expected.GetType());
		if (actual is CMessage && expected == null) expected = Activator.CreateInstance(actual.GetType());
		if (expected == null || actual == null)
		{
			if (expected != actual) diffs.Add(path + ": " + (expected ?? "null") + " != " + (actual ?? "null"));
			return;
		}
		Type type = expected.GetType();
		if (type.IsArray)
		{
			Array a = (Array)expected, b = (Array)actual;
			if (a.Length != b.Length) { diffs.Add(path + ".Length: " + a.Length + " != " + b.Length); return; }
			for (int i = 0; i < a.Length; i++) Compare(a.GetValue(i), b.GetValue(i), path + "[" + i + "]", diffs);
		}
		else if (type.IsPrimitive || type.IsEnum || type == typeof(string))
		{
			if (!expected.Equals(actual)) diffs.Add(path + ": " + expected + " != " + actual);
		}
		else if (typeof(CliProto).GetMethod("EncodeUn" + type.Name) != null)
		{
			// A union sends the one member its selector (outside it) names: that member must come back equal.
			if (!Fields(type).Any(f => { List<string> d = new List<string>(); Compare(f.GetValue(expected), f.GetValue(actual), path, d); return d.Count == 0; }))
				diffs.Add(path + ": no union member came back equal");
		}
		else
		{
			foreach (FieldInfo field in Fields(type)) Compare(field.GetValue(expected), field.GetValue(actual), path + "." + field.Name, diffs);
		}
	}

	[Fact]
	public void EveryRegisteredMessageDecodesToWhatWasEncoded()
	{
		SGDP codec = Codec();
		List<string> failures = new List<string>();
		foreach (int id in codec.GetIds().OrderBy(i => i))
		{
			try { RoundTrip(codec, id, failures); }
			catch (Exception e) { failures.Add(id + ": " + e.GetType().Name + " in " + e.TargetSite?.Name); }
		}
		Assert.True(codec.GetIds().Count > 500, "registered ids: " + codec.GetIds().Count);
		Assert.True(failures.Count == 0, failures.Count + " ids fail:\n" + string.Join("\n", failures));
	}

	static void RoundTrip(SGDP codec, int id, List<string> failures)
	{
		CMessage msg = NewMessage(id);
		Fill(msg.GetType(), msg);
		string name = id + " " + msg.GetType().Name;
		byte[] body = codec.Encode(msg);
		if (body == null) { failures.Add(name + ": encode failed"); return; }
		CMessage back = codec.Decode(id, body);
		if (back == null) { failures.Add(name + ": decode failed"); return; }
		List<string> diffs = new List<string>();
		if (back.GetType() != msg.GetType()) diffs.Add("decoded as " + back.GetType().Name);
		else Compare(msg, back, "", diffs);
		if (diffs.Count > 0) failures.Add(name + ": " + string.Join("; ", diffs.Take(3)));
	}

	[Fact]
	public void TruncatedBodyDecodesToNull()
	{
		SGDP codec = Codec();
		CMessage msg = NewMessage(CliProto.CG_LOGIN.static_id);
		Fill(msg.GetType(), msg);
		byte[] body = codec.Encode(msg);
		Assert.NotNull(codec.Decode(msg.id, body));
		for (int len = 0; len < body.Length; len++)
		{
			Assert.Null(codec.Decode(msg.id, body.Take(len).ToArray()));
		}
	}
}
