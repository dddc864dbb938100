/*
 * A Tip combines its step, day, favourite flag and icon with four small records: Action, Media,
 * Multimedia and Statement. Each of these stays null until assigned. User.favoriteTips collects
 * Tip objects.
 */
using System;

namespace SolnoVio.Models
{
  /// <summary>
  /// Inside SolnoVio.Models, this class takes precedence over System.Action from the using
  /// directive, so code here that needs the delegate must write System.Action.
  /// </summary>
  public class Action
  {
    public int id { get; set; }
    public string name { get; set; }
  }

  public class Media
  {
    public int id_media { get; set; }
    public string name { get; set; }
  }

  public class Multimedia
  {
    public string path { get; set; }
    public string name { get; set; }
    public int id_multimedia { get; set; }
  }

  public class Statement
  {
    public string name { get; set; }
    public string path { get; set; }
    public string code { get; set; }
    public string subject { get; set; }
    public int id_statement { get; set; }
  }

  public class Tip
  {
    public int step { get; set; }
    public int day { get; set; }
    public bool isFavorite { get; set; }
    public Action action { get; set; }
    public Media media { get; set; }
    public Multimedia multimedia { get; set; }
    public Statement statement { get; set; }
    public string icon { get; set; }
  }
}
