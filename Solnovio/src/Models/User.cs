/*
 * Account profile holding identity, contact, health, membership and address data; most strings
 * default to empty and are never null after construction. isOwner decodes two digit pairs from
 * membresiaId. isValidMembresy asks Accesibility once per instance, caches the answer in
 * _isValidMembresy, and checks a stored time against the clock on every read. Both setters discard
 * their value. loggedUser is static and shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SolnoVio.Models
{
  public class User
  {
    public string usuarioId { get; set; } = "";
    public string username { get; set; } = "";
    public string email { get; set; } = "";
    public string crmId { get; set; } = "";
    public string nombre { get; set; } = "";
    public string apPaterno { get; set; } = "";
    public string apMaterno { get; set; } = "";
    public string fechaNac { get; set; } = "";
    public string telefono { get; set; } = "";
    public string genero { get; set; } = "";
    public string password { get; set; } = "";
    public string codigo { get; set; } = "";
    public string facebookToken { get; set; } = "";
    public string facebookId { get; set; } = "";
    public bool isBuying { get; set; }
    public bool onSession { get; set; }
    public string fotoURL { get; set; } = "";
    public string logoB2B { get; set; } = "";
    public string token { get; set; } = "";
    public string membresiaId { get; set; } = "";
    public string membresiaPadre { get; set; } = "";
    public string ehtId { get; set; } = "";
    public string ehtToken { get; set; } = "";
    public string ethToken { get; set; } = "";
    public string idHra { get; set; } = "";
    public string tipo_sangre { get; set; } = "";
    public string tokenNotification { get; set; } = "";
    public string tokenSurvey { get; set; } = "";
    public string hraToken { get; set; } = "";
    public string edad { get; set; } = "";
    public string peso { get; set; } = "";
    public double estatura { get; set; }
    public string imc { get; set; } = "";
    public string rateService { get; set; } = "";
    public string serviceId { get; set; } = "";
    public bool hasUserCalled { get; set; }
    public Protocol protocol { get; set; }
    public string medicamentos { get; set; } = "";
    public string alergias { get; set; } = "";
    public string rfc { get; set; } = "";
    /// <summary>
    /// A value of 0 is what makes MenuListData add the payment entry.
    /// </summary>
    public int requisitionId { get; set; }
    public string country { get; set; } = "";
    public string state { get; set; } = "";
    public string city { get; set; } = "";
    public string colony { get; set; } = "";
    public string address { get; set; } = "";
    public string codepost { get; set; } = "";
    public string encuestaId { get; set; } = "";
    public DateTime tokenExpiration { get; set; }
    public List<Resultado> healthResults { get; set; } = new List<Resultado>();
    public Peso weightResults { get; set; } = new Peso();
    public List<User> family { get; set; } = new List<User>();
    /// <summary>
    /// An ObservableCollection, so bound views receive add and remove notifications.
    /// </summary>
    public ObservableCollection<Tip> favoriteTips { get; set; } = new ObservableCollection<Tip>();
    public bool hasRFC { get; set; }
    public bool fromNotification { get; set; } = false;
    public string tipoMembresia { get; set; } = "";
    public CreditCard currentCard = null;
    public bool shouldRate { get; set; } = false;

    public User()
    {
      protocol = new Protocol();
    }

    public bool isOwner
    {
      get
      {
        // Empty or the literal NULL counts as owner before any parsing. Past this point,
        // membresiaId needs at least 14 characters, with digits at positions 10 through 13.
        if (string.IsNullOrEmpty(membresiaId) || membresiaId == "NULL")
        {
          return true;
        }
        //Validación si es propietario o titular
        string strProg = membresiaId.Substring(12, 2);
        int prog = int.Parse(strProg);
        string strFinal = membresiaId.Substring(10, 2);
        int final = int.Parse(strFinal);
        // Owner when prog is 1, or when prog is 3 and final is not 2. For example, characters 10
        // to 13 reading 0203 give final 2 and prog 3, so false, while 0103 gives true.
        if (prog == 1 || (prog == 3 && final != 2))
        {
          return true;
        }

        return false;
      }
      // Assignments are ignored, and the value is recomputed from membresiaId on every read.
      set { }
    }
    public string appleId { get; set; }
    public string appleToken { get; set; }

    public static string loggedUser = null;

    /// <summary>
    /// Null means undecided, so the next read asks Accesibility again. Valid and Not Valid stay for
    /// the life of the instance.
    /// </summary>
    protected string _isValidMembresy = null;

    protected DateTime lastMembresyCheck;

    public bool isValidMembresy
    {
      get
      {
        if (_isValidMembresy == null) {

          // On success, Accesibility's lastMembresyChecked time is copied and later used as the
          // cutoff.
          if (SolnoVio.Implementations.Accesibility.isValidMembresy(this))
          {
            this.lastMembresyCheck = SolnoVio.Implementations.Accesibility.lastMembresyChecked;
            _isValidMembresy = "Valid";
          }
          else if (!string.IsNullOrEmpty(Implementations.Accesibility.wasMembresyLoaded)) 
          {
            // A failed check stays undecided unless Accesibility reports that membership data was
            // loaded; only then is Not Valid recorded.
            _isValidMembresy = "Not Valid";
          }
            
        }

        if (_isValidMembresy == "Valid")
        {
          // Even a cached Valid turns false once the copied time is earlier than now, while equal
          // times still return true.
          if (lastMembresyCheck < System.DateTime.Now)
          {
            return false;
          }
          else
          {
            return true;
          }
          
        }
        else
        {
          return false;
        }
      }
     
      set { }
    }
  }
}
