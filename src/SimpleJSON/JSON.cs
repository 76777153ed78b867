/*
 * Static entry point that passes JSON text straight to JSONNode.Parse.
 */
namespace SimpleJSON 
{
	public static class JSON
	{
		public static JSONNode Parse(string aJSON)
		{
			return JSONNode.Parse(aJSON);
		}
	}
} // End SimpleJSON Namespace
