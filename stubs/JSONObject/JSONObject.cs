// Stand-in for the JSONObject plug-in (a small JSON tree): parses text with System.Text.Json; `list`
// holds an array's elements or an object's values, and ToString() gives an element's JSON text.
using System.Collections.Generic;
using System.Text.Json;

public class JSONObject
{
    public enum Type
    {
        STRING,
        NUMBER,
        OBJECT,
        ARRAY,
        BOOL
    }

    /// <summary>An array's elements, or an object's values in order; empty for other types.</summary>
    public List<JSONObject> list = new List<JSONObject>();

    private string text;

    public JSONObject(Type t)
    {
        switch (t)
        {
            case Type.OBJECT:
                text = "{}";
                break;
            case Type.ARRAY:
                text = "[]";
                break;
            case Type.STRING:
                text = "\"\"";
                break;
            case Type.NUMBER:
                text = "0";
                break;
            case Type.BOOL:
                text = "false";
                break;
            default:
                text = "null";
                break;
        }
    }

    /// <summary>Text that is not valid JSON gives an object that prints null, with an empty list.</summary>
    public JSONObject(string str)
    {
        text = "null";
        if (string.IsNullOrEmpty(str))
        {
            return;
        }
        try
        {
            using (JsonDocument document = JsonDocument.Parse(str))
            {
                Load(document.RootElement);
            }
        }
        catch (JsonException)
        {
            text = "null";
            list.Clear();
        }
    }

    private JSONObject(JsonElement element)
    {
        Load(element);
    }

    private void Load(JsonElement element)
    {
        text = element.GetRawText();
        switch (element.ValueKind)
        {
            case JsonValueKind.Object:
                foreach (JsonProperty property in element.EnumerateObject())
                {
                    list.Add(new JSONObject(property.Value));
                }
                break;
            case JsonValueKind.Array:
                foreach (JsonElement item in element.EnumerateArray())
                {
                    list.Add(new JSONObject(item));
                }
                break;
        }
    }

    public override string ToString()
    {
        return text;
    }
}
