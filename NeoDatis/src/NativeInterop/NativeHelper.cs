using System;
using System.Collections.Generic;

namespace NativeInterop
{
    /// <summary>
    /// Table des chaînes de l'application, par identifiant
    /// </summary>
    public class NativeHelper
    {
        /// <summary>
        /// Keys are the identifiers callers pass to DecryptString, and each value is returned
        /// exactly as written. The six control entries all map to "9", and the last entry maps to
        /// ".xml".
        /// </summary>
        private static readonly Dictionary<int, string> _chaines = new Dictionary<int, string>
        {
            // Chiffre d'un code de contrôle dont la valeur est inconnue, pour chacun des six contrôles
            { 16212, "9" },
            { 16236, "9" },
            { 16260, "9" },
            { 16278, "9" },
            { 16308, "9" },
            { 16326, "9" },
            // Extension du compte rendu du chaînage
            { 16360, ".xml" }
        };

        /// <summary>
        /// Chaîne de la table pour l'identifiant donné
        /// </summary>
        public static string DecryptString(int identifiant)
        {
            // An unknown identifier throws ArgumentOutOfRangeException instead of returning null,
            // so a missing entry fails at the call rather than as a silent mismatch.
            string chaine;
            if (!_chaines.TryGetValue(identifiant, out chaine))
            {
                throw new ArgumentOutOfRangeException("identifiant", identifiant, "Chaîne inconnue");
            }

            return chaine;
        }
    }
}
