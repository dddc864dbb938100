/*
 * A typed holder in which each field gets its own type parameter, so each value is written in its
 * own JSON form under the property's name. There is no parameterless constructor, so every
 * instance starts from all sixteen arguments. The constructor copies each argument into the
 * property of the same name.
 */
namespace SolnoVio.Models
{
  /// <summary>
  /// Registration body of a family member: the sixteen values in the order of the constructor,
  /// sent under the names the register endpoint reads.
  /// </summary>
  public class FamilyRegistrationRequest<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16>
  {
    public T1 username { get; set; }
    public T2 email { get; set; }
    public T3 nombre { get; set; }
    public T4 apPaterno { get; set; }
    public T5 apMaterno { get; set; }
    public T6 fechaNac { get; set; }
    public T7 telefono { get; set; }
    public T8 genero { get; set; }
    public T9 password { get; set; }
    public T10 token { get; set; }
    public T11 country { get; set; }
    public T12 state { get; set; }
    public T13 city { get; set; }
    public T14 colony { get; set; }
    public T15 address { get; set; }
    public T16 codepost { get; set; }

    /// <summary>
    /// Arguments map only by position. Swapping two of the same type, such as nombre and apPaterno
    /// when both are strings, still compiles but sends each value under the other's name.
    /// </summary>
    public FamilyRegistrationRequest(T1 username, T2 email, T3 nombre, T4 apPaterno, T5 apMaterno, T6 fechaNac, T7 telefono, T8 genero,
      T9 password, T10 token, T11 country, T12 state, T13 city, T14 colony, T15 address, T16 codepost)
    {
      this.username = username;
      this.email = email;
      this.nombre = nombre;
      this.apPaterno = apPaterno;
      this.apMaterno = apMaterno;
      this.fechaNac = fechaNac;
      this.telefono = telefono;
      this.genero = genero;
      this.password = password;
      this.token = token;
      this.country = country;
      this.state = state;
      this.city = city;
      this.colony = colony;
      this.address = address;
      this.codepost = codepost;
    }
  }
}
