/*
 * One menu entry as MenuListData builds it: a title, an icon source, the target page Type and two
 * flags.
 */
using System;
namespace SolnoVio.MasterDetail
{
  public class MenuItem
  {
    public string Title { get; set; }
    public string IconSource { get; set; }
    public Type TargetType { get; set; }
    public bool Enable { get; set; }
    public bool IsVisibleSeparator { get; set; }
  }
}
