using System;
using System.IO;
using System.Net;
using System.Text;

namespace Quatevia.ePOP3.Interface.Client
{
    /// <summary>
    /// Transmission des fichiers d'un panier au serveur ePOP par HTTP
    /// </summary>
    public class ClientTransmitter
    {
        /// <summary>
        /// Envoie chaque fichier du panier au serveur configuré : une requête POST par fichier,
        /// le contenu du fichier en corps, le nom du fichier et l'identifiant en paramètres
        /// (?fichier=...&amp;identifiant=...). Lève une exception portant la réponse du serveur
        /// quand il refuse, ou la cause quand il ne peut être joint.
        /// </summary>
        public static void TransmitBasket(Basket basket, EPOPClientConfiguration configuration)
        {
            // Files go one by one. The first failure stops the loop, and files already sent are
            // not taken back.
            foreach (string fichier in basket.Fichiers)
            {
                EnvoyerFichier(fichier, configuration);
            }
        }

        /// <summary>
        /// Envoie un fichier au serveur
        /// </summary>
        private static void EnvoyerFichier(string fichier, EPOPClientConfiguration configuration)
        {
            string nom = Path.GetFileName(fichier);
            // Url must carry no query string of its own, since "?" is appended to it directly.
            string url = configuration.Url
                + "?fichier=" + Uri.EscapeDataString(nom)
                + "&identifiant=" + Uri.EscapeDataString(configuration.Identifiant);

            // Read before the try, so a missing or locked file raises its own IO exception,
            // unwrapped. The whole file is held in memory.
            byte[] contenu = File.ReadAllBytes(fichier);

            try
            {
                HttpWebRequest requete = (HttpWebRequest)WebRequest.Create(url);
                requete.Method = "POST";
                requete.ContentType = "application/octet-stream";
                requete.ContentLength = contenu.Length;
                // Each file uses a fresh connection, and the body is sent without waiting for a
                // 100-Continue reply.
                requete.KeepAlive = false;
                requete.ServicePoint.Expect100Continue = false;

                using (Stream corps = requete.GetRequestStream())
                {
                    corps.Write(contenu, 0, contenu.Length);
                }

                // A 4xx or 5xx status makes GetResponse throw a WebException with ProtocolError,
                // handled below.
                requete.GetResponse().Close();
            }
            catch (WebException ex)
            {
                HttpWebResponse reponse = ex.Response as HttpWebResponse;
                if (ex.Status == WebExceptionStatus.ProtocolError && reponse != null)
                {
                    using (reponse)
                    {
                        throw new Exception(MessageRefus(nom, reponse), ex);
                    }
                }
                // Timeouts, name-resolution and connection failures end up here.
                throw new Exception("Impossible de joindre le serveur ePOP (" + configuration.Url + ") : " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Message d'erreur portant la réponse du serveur
        /// </summary>
        private static string MessageRefus(string nom, HttpWebResponse reponse)
        {
            string texte;
            // The body is read as UTF-8 whatever charset the server declares; the message then
            // reads e.g. "(403 Forbidden) : text".
            using (StreamReader lecteur = new StreamReader(reponse.GetResponseStream(), Encoding.UTF8))
            {
                texte = lecteur.ReadToEnd().Trim();
            }

            string message = "Le serveur ePOP a refusé le fichier " + nom
                + " (" + (int)reponse.StatusCode + " " + reponse.StatusDescription + ")";
            if (texte.Length > 0)
            {
                message += " : " + texte;
            }
            return message;
        }
    }
}
