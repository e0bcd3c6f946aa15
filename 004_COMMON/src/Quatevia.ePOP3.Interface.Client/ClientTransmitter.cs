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
            if (basket == null)
            {
                throw new ArgumentNullException("basket");
            }
            if (configuration == null || string.IsNullOrEmpty(configuration.Url))
            {
                throw new Exception("L'adresse du serveur ePOP n'est pas renseignée (Paramètres).");
            }

            Uri adresse;
            if (!Uri.TryCreate(configuration.Url, UriKind.Absolute, out adresse)
                || (adresse.Scheme != Uri.UriSchemeHttp && adresse.Scheme != Uri.UriSchemeHttps))
            {
                throw new Exception("L'adresse du serveur ePOP est invalide : " + configuration.Url);
            }

            foreach (string fichier in basket.Fichiers)
            {
                if (!File.Exists(fichier))
                {
                    throw new FileNotFoundException("Fichier à transmettre introuvable : " + fichier, fichier);
                }
            }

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
            string url = configuration.Url
                + (configuration.Url.Contains("?") ? "&" : "?")
                + "fichier=" + Uri.EscapeDataString(nom)
                + "&identifiant=" + Uri.EscapeDataString(configuration.Identifiant ?? string.Empty);

            byte[] contenu = File.ReadAllBytes(fichier);

            try
            {
                HttpWebRequest requete = (HttpWebRequest)WebRequest.Create(url);
                requete.Method = "POST";
                requete.ContentType = "application/octet-stream";
                requete.ContentLength = contenu.Length;
                requete.KeepAlive = false;
                requete.ServicePoint.Expect100Continue = false;

                using (Stream corps = requete.GetRequestStream())
                {
                    corps.Write(contenu, 0, contenu.Length);
                }

                using (HttpWebResponse reponse = (HttpWebResponse)requete.GetResponse())
                {
                    int code = (int)reponse.StatusCode;
                    if (code < 200 || code > 299)
                    {
                        throw new Exception(MessageRefus(nom, reponse));
                    }
                }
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
                throw new Exception("Impossible de joindre le serveur ePOP (" + configuration.Url + ") : " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Message d'erreur portant la réponse du serveur
        /// </summary>
        private static string MessageRefus(string nom, HttpWebResponse reponse)
        {
            string texte = string.Empty;
            try
            {
                using (Stream flux = reponse.GetResponseStream())
                using (StreamReader lecteur = new StreamReader(flux, Encoding.UTF8))
                {
                    texte = lecteur.ReadToEnd().Trim();
                }
            }
            catch (Exception)
            {
                // réponse sans corps lisible : le code suffit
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
