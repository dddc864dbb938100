/*
 * Describes a page of consultation results. Consultations carries the items along with total,
 * start, size, sort and order values. Each Item nests the Doctor with its DoctorInfo, the patient
 * User, the Enterprise and Clinic, and DiagnosisList entries from the prescription model. No type
 * here initializes its lists or nested objects, so each one stays null when absent.
 */
using System.Collections.Generic;

namespace SolnoVio.Models.Consultation
{
  public class DoctorInfo
  {
    /// <summary>
    /// A nullable int here, while Doctor.professionalLicense is a string, so the two cannot be
    /// compared without conversion.
    /// </summary>
    public int? professionalLicense { get; set; }
    public object specialty { get; set; }
    public object university { get; set; }
  }

  public class Doctor
  {
    public int id { get; set; }
    public string name { get; set; }
    public string lastName { get; set; }
    public string secondLastName { get; set; }
    public string fullName { get; set; }
    public string professionalLicense { get; set; }
    public object pictureUrl { get; set; }
    public object email { get; set; }
    public DoctorInfo doctorInfo { get; set; }
    public int age { get; set; }
    public object accessName { get; set; }
    public object gender { get; set; }
    public object phone { get; set; }
    public object birthDay { get; set; }
    public object enterprise { get; set; }
  }

  /// <summary>
  /// Different from SolnoVio.Models.User; this one only describes the patient inside a consultation
  /// item.
  /// </summary>
  public class User
  {
    public int id { get; set; }
    public object name { get; set; }
    public object lastName { get; set; }
    public object secondLastName { get; set; }
    public string fullName { get; set; }
    public object professionalLicense { get; set; }
    public object pictureUrl { get; set; }
    public object email { get; set; }
    public object doctorInfo { get; set; }
    public int age { get; set; }
    public object accessName { get; set; }
    public object gender { get; set; }
    public object phone { get; set; }
    public object birthDay { get; set; }
    public object enterprise { get; set; }
  }

  public class Enterprise
  {
    public int id { get; set; }
    public string name { get; set; }
    public object address { get; set; }
  }

  public class Clinic
  {
    public int id { get; set; }
    public string name { get; set; }
    public string address { get; set; }
    public object email { get; set; }
    public object phone { get; set; }
  }

  public class Item
  {
    public int id { get; set; }
    /// <summary>
    /// The date is a long rather than a DateTime, so callers must convert it before display or
    /// comparison.
    /// </summary>
    public long date { get; set; }
    public string patient { get; set; }
    public string subjective { get; set; }
    public string objective { get; set; }
    /// <summary>
    /// assessement is spelled this way, and renaming it changes the property name that callers and
    /// any name-based mapping rely on.
    /// </summary>
    public string assessement { get; set; }
    public string plan { get; set; }
    public string generalComments { get; set; }
    public Doctor doctor { get; set; }
    public User user { get; set; }
    public int typeId { get; set; }
    public Enterprise enterprise { get; set; }
    public Clinic clinic { get; set; }
    public int userCampaignId { get; set; }
    public List<DiagnosisList> diagnosisList { get; set; }
    /// <summary>
    /// biomarkerList, userClinicaTrialList and rdtList hold plain objects, so their elements have
    /// no fixed shape here.
    /// </summary>
    public List<object> biomarkerList { get; set; }
    public List<object> userClinicaTrialList { get; set; }
    public List<object> rdtList { get; set; }
    public int fileId { get; set; }
    public object auditorDoctor { get; set; }
    public object risk { get; set; }
  }

  public class Consultations
  {
    public List<Item> items { get; set; }
    public int total { get; set; }
    public int start { get; set; }
    public object sort { get; set; }
    public object order { get; set; }
    public int size { get; set; }
  }
}
