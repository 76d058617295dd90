// Stand-in for SimpleJSON: JSON.Parse and JSONNode (string indexer, Value, implicit string) on System.Text.Json.
using System.Text.Json;

namespace SimpleJSON
{
	public class JSONNode
	{
		readonly JsonElement element;
		readonly bool present;

		internal JSONNode(JsonElement element, bool present) { this.element = element; this.present = present; }

		// A missing key gives an empty node, whose Value is "".
		public JSONNode this[string key]
		{
			get
			{
				JsonElement child;
				if (present && element.ValueKind == JsonValueKind.Object && element.TryGetProperty(key, out child)) return new JSONNode(child, true);
				return new JSONNode(default(JsonElement), false);
			}
		}

		public string Value
		{
			get
			{
				if (!present) return "";
				return element.ValueKind == JsonValueKind.String ? element.GetString() : element.GetRawText();
			}
		}

		public static implicit operator string(JSONNode node) { return node == null ? null : node.Value; }
		public override string ToString() { return Value; }
	}

	public static class JSON
	{
		public static JSONNode Parse(string aJSON) { return new JSONNode(JsonDocument.Parse(aJSON).RootElement, true); }
	}
}
