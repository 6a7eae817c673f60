/*
 * Plain data holder pairing student and subject details with grades and article pricing.
 */
namespace Parcial4_GalveMex.Models
{
    public class DATOS
    {
        public string codEstudiante { get; set; }
        public string nomEstudiante { get; set; }
        public string nomMateria { get; set; }
        /// <summary>
        /// Grades, count and price are stored as strings, so arithmetic on them needs parsing
        /// first.
        /// </summary>
        public string nota1 { get; set; }
        public string nota2 { get; set; }
        public string nota3 { get; set; }
        public string cantArticulos { get; set; }
        public string valorUnitario { get; set; }
    }
}
