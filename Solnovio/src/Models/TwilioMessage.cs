/*
 * Models chat messages and their attributes. TwilioMessage holds the text, author, member, media
 * details and display fields, together with the enum Type and Status. Attributes pairs the same
 * two values as enums, while AttributesJson carries them as strings with an optional BodyJson that
 * holds an avatarId.
 */
using System;

namespace SolnoVio.Models
{
  public class TwilioMessage
  {
    public string Sid { get; set; }
    public string Author { get; set; }
    public string Body { get; set; }
    public int index { get; set; }
    public MessageType Type { get; set; }
    public string MediaType { get; set; }
    public string MediaFilename { get; set; }
    public string MemberSid { get; set; }
    public TwilioMember Member { get; set; }
    /// <summary>
    /// Creation and update times are kept as strings, so sorting or comparing them needs parsing
    /// first.
    /// </summary>
    public string DateCreated { get; set; }
    public string DateUpdated { get; set; }
    public string TextColor { get; set; }
    public StatusType Status { get; set; }
    public string AuthorColor { get; set; }
    public bool IsGroup { get; set; }
    public string AvatarId { get; set; }

    /// <summary>
    /// Allows object initializers and leaves every field at its default.
    /// </summary>
    public TwilioMessage() { }
    public TwilioMessage(string sid, string author, string body, string dateCreated, MessageType type)
    {
      Sid = sid;
      Author = author;
      Body = body;
      DateCreated = dateCreated;
      Type = type;
    }

    /// <summary>
    /// Without a type argument, Type keeps its enum default value.
    /// </summary>
    public TwilioMessage(string sid, string author, string body, string dateCreated)
    {
      Sid = sid;
      Author = author;
      Body = body;
      DateCreated = dateCreated;
    }
  }

  public class Attributes
  {
    public MessageType Type { get; set; }
    public StatusType Status { get; set; }

    /// <summary>
    /// There is no parameterless constructor, so both values must always be supplied.
    /// </summary>
    public Attributes(MessageType type, StatusType status)
    {
      Type = type;
      Status = status;
    }
  }

  public class AttributesJson
  {
    public string type { get; set; }
    public string status { get; set; }
    public BodyJson body { get; set; }

    public AttributesJson() { }
    /// <summary>
    /// Each constructor sets type and at most one of status or body, and the other stays null.
    /// </summary>
    public AttributesJson(string type)
    {
      this.type = type;
    }
    public AttributesJson(string type, string status)
    {
      this.type = type;
      this.status = status;
    }
    public AttributesJson(string type, BodyJson body)
    {
      this.type = type;
      this.body = body;
    }
  }

  public class BodyJson
  {
    public string avatarId { get; set; }

    public BodyJson() { }
    public BodyJson(string avatarId)
    {
      this.avatarId = avatarId;
    }
  }
}
