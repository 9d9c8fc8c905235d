/*
 * Holds a node's type, id array and name for JSON serialization, each mapped by Newtonsoft
 * attributes to a key with the same name.
 */
using System;
using Newtonsoft.Json;

namespace App
{
  public sealed class NodeInfo2
  {
    private string _type;
    private String[] _id;
    /// <summary>
    /// Name stays null until it is assigned or deserialized.
    /// </summary>
    private string _name = null;

    [JsonProperty(PropertyName = "NodeType")]
    public string NodeType { get { return _type; } set { _type = value; } }

    [JsonProperty(PropertyName = "Id")]
    public String[] Id { get { return _id; } set { _id = value; } }

    [JsonProperty(PropertyName = "Name")]
    public string Name { get { return _name; } set { _name = value; } }
  }
}
