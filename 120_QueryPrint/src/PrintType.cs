namespace QueryPrint
{
  /// <summary>
  /// Whether the output goes to a preview or straight to the printer.
  /// </summary>
  public enum PrintType { Preview, Print, PREVIEW = Preview }
}
