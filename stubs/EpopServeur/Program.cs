// REMPLAÇANT (stand-in) : ce n'est ni la plate-forme ePOP ni une partie de PIVOINE. Lance le Serveur
// qui tient la place de la plate-forme ePOP :
//   EpopServeur.exe <dossier de réception> [préfixe, défaut http://127.0.0.1:8642/]
using System;
using System.Threading;

namespace EpopServeur
{
    public class Program
    {
        /// <summary>
        /// Préfixe d'écoute par défaut
        /// </summary>
        public const string PREFIXE_DEFAUT = "http://127.0.0.1:8642/";

        public static int Main(string[] args)
        {
            if (args.Length < 1 || string.IsNullOrEmpty(args[0]))
            {
                Console.Error.WriteLine("Usage : EpopServeur.exe <dossier de réception> [préfixe, défaut " + PREFIXE_DEFAUT + "]");
                return 1;
            }

            string prefixe = args.Length > 1 && !string.IsNullOrEmpty(args[1]) ? args[1] : PREFIXE_DEFAUT;

            Serveur serveur = new Serveur(args[0], prefixe);
            serveur.Demarrer();
            Console.WriteLine("EpopServeur (remplaçant de la plate-forme ePOP) : écoute sur " + prefixe
                + ", fichiers rangés dans " + args[0]);

            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
