using System.Collections.Generic;

namespace Quatevia.PIVOINE.SERVICE
{
    /// <summary>
    /// Anonymisation : chaque numéro (séjour, patient) reçoit un numéro séquentiel à six chiffres, 000001...,
    /// dans l'ordre de sa première apparition
    /// </summary>
    internal class NumerotationSequentielle
    {
        private Dictionary<string, string> _numeros = new Dictionary<string, string>();
        private List<string> _correspondance = new List<string>();

        /// <summary>
        /// Numéro séquentiel du numéro donné
        /// </summary>
        public string Numero(string valeur)
        {
            string numero;
            // Keys are compared exactly, so "123" and "123 " receive different numbers.
            if (!_numeros.TryGetValue(valeur, out numero))
            {
                // The first new value gets 000001 and the next 000002. Past 999999 the number has
                // seven digits.
                numero = (_numeros.Count + 1).ToString("000000");
                _numeros.Add(valeur, numero);
                // PadRight does not cut, so a value over 20 characters lengthens the line.
                _correspondance.Add(valeur.PadRight(20) + numero);
            }

            return numero;
        }

        /// <summary>
        /// Lignes de correspondance : numéro (20) et numéro séquentiel (6), une par numéro
        /// </summary>
        public List<string> Correspondance
        {
            get { return _correspondance; }
        }
    }
}
