namespace Ralbenex.WinNotaires.Mail
{
  /// <summary>Kind of answer asked from the mail viewer.</summary>
  public enum MapiMessageReplyType
  {
    Reply,
    ReplyAll,
    Forward,
  }
}
