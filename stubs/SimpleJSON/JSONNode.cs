// Stand-in for SimpleJSON's JSONNode: Parse hands the parsing on to System.Text.Json, which throws on
// malformed text, and ToString gives the node's JSON back.
using System.Text.Json;

namespace SimpleJSON
{
	public class JSONNode
	{
		readonly JsonElement element;

		JSONNode(JsonElement element)
		{
			this.element = element;
		}

		public static JSONNode Parse(string aJSON)
		{
			using (JsonDocument document = JsonDocument.Parse(aJSON))
				return new JSONNode(document.RootElement.Clone());
		}

		public override string ToString()
		{
			return JsonSerializer.Serialize(element);
		}
	}
}
