/*
 * Data shapes for consultation records and prescriptions, with no behaviour of their own.
 * ConsultationDetailRecord extends ConsultationRecord with the clinic, its coordinates and the
 * prescribed ConsultationMedicine lines. A second prescription shape nests Medicine, Dose,
 * Frequency and Duration inside each PrescriptionList, and DiagnosisList groups those
 * prescriptions under one diagnosis code.
 */
using System;
using System.Collections.Generic;

namespace SolnoVio.Models.Consultation
{
  public class ConsultationRecord
  {
    public DateTime fecha { get; set; }
    /// <summary>
    /// Starts as an empty list, so it is never null after construction unless null is assigned.
    /// </summary>
    public List<string> enfermedades { get; set; } = new List<string>();
    public string medicoId { get; set; }
    public string cedula { get; set; }
    public string nombreMedico { get; set; }
    public string apPatMedico { get; set; }
    public string userId { get; set; }
    public string consultaId { get; set; }
  }

  /// <summary>
  /// Inherits every ConsultationRecord field, so a detail record can be passed wherever a plain
  /// record is expected.
  /// </summary>
  public class ConsultationDetailRecord : ConsultationRecord
  {
    public string direccion { get; set; }
    public string clinicaId { get; set; }
    public string clinica { get; set; }
    public string problemaPresentado { get; set; }
    /// <summary>
    /// Coordinates are strings here, unlike the doubles in ConsultingRoom, so they need parsing
    /// before any numeric use.
    /// </summary>
    public string latitud { get; set; }
    public string longitud { get; set; }
    public string analisis { get; set; }
    /// <summary>
    /// Also starts empty. This recipe is a list of medicine lines, not the Recipe type used by
    /// Consultation.
    /// </summary>
    public List<ConsultationMedicine> recipe { get; set; } = new List<ConsultationMedicine>();
    public string observacionesGrales { get; set; }
    public string observaciones { get; set; }

  }

  /// <summary>
  /// Every field is a string, including quantities and durations, so numeric use requires parsing.
  /// Several attributes come in a Clave and a SKU variant, such as dosisClave and dosisSKU.
  /// </summary>
  public class ConsultationMedicine
  {
    public string clave { get; set; }
    public string frecuencia { get; set; }
    public string dosisClave { get; set; }
    public string indicaciones { get; set; }
    public string dosis { get; set; }
    public string duracionFrec { get; set; }
    public string dosisSKU { get; set; }
    public string concentracionSKU { get; set; }
    public string nombreClave { get; set; }
    public string comercialClave { get; set; }
    public string presentacionClave { get; set; }
    public string frecuenciaFrec { get; set; }
    public string via { get; set; }
    public string presentacionSKU { get; set; }
    public string nombreSKU { get; set; }
    public string cantidadSKU { get; set; }
    public string cantidadClave { get; set; }
    public string comercialSKU { get; set; }
    public string duracion { get; set; }
    public string descripcionClave { get; set; }
    public string unidadMedidaClave { get; set; }
    public string SKU { get; set; }
    public string consultaId { get; set; }
  }

  /// <summary>
  /// Different from SolnoVio.Models.Medicine; this one is the catalogue entry in a prescription.
  /// </summary>
  public class Medicine
  {
    public string code { get; set; }
    public string genericName { get; set; }
    public string tradename { get; set; }
    public int medicineGroupId { get; set; }
    /// <summary>
    /// upc, dosing, unitMeasure and applicationType are typed object, so their runtime type must be
    /// checked before use.
    /// </summary>
    public object upc { get; set; }
    public string quantity { get; set; }
    public string presentation { get; set; }
    public object dosing { get; set; }
    public object unitMeasure { get; set; }
    public object applicationType { get; set; }
  }

  public class Dose
  {
    /// <summary>
    /// The dose quantity is a double and allows fractions such as 0.5, while Frequency and Duration
    /// use whole ints.
    /// </summary>
    public double quantity { get; set; }
    public string doseUnit { get; set; }
  }

  public class Frequency
  {
    public int quantity { get; set; }
    public string timeUnit { get; set; }
    public int frequencyTypeId { get; set; }
  }

  public class Duration
  {
    public int quantity { get; set; }
    public string timeUnit { get; set; }
    public int frequencyTypeId { get; set; }
  }

  public class PrescriptionList
  {
    public int prescriptionId { get; set; }
    /// <summary>
    /// startingDate and endingDate are typed object rather than DateTime, so they hold whatever
    /// value was assigned or deserialized.
    /// </summary>
    public object startingDate { get; set; }
    public object endingDate { get; set; }
    public string name { get; set; }
    public Medicine medicine { get; set; }
    public Dose dose { get; set; }
    public Frequency frequency { get; set; }
    public Duration duration { get; set; }
    public string extraIndications { get; set; }
    public int medicineType { get; set; }
    public int action { get; set; }
    public int index { get; set; }
  }

  public class DiagnosisList
  {
    public string code { get; set; }
    public string name { get; set; }
    public string observations { get; set; }
    /// <summary>
    /// Not initialized, so it is null until assigned, unlike the lists in ConsultationRecord.
    /// </summary>
    public List<PrescriptionList> prescriptionList { get; set; }
    public int action { get; set; }
  }
}
