// REMPLAÇANT (stand-in) : ce n'est ni la plate-forme ePOP ni une partie de PIVOINE. Petit serveur
// HTTP qui tient la place de la plate-forme ePOP pour essayer « Envoyer par ePop » : chaque POST
// portant un nom de fichier (?fichier=...) est rangé dans un dossier et reçoit « OK » ; une requête
// sans nom de fichier est refusée (400).
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace EpopServeur
{
    /// <summary>
    /// Serveur HTTP de remplacement de la plate-forme ePOP : range chaque fichier reçu dans un dossier
    /// </summary>
    public class Serveur
    {
        private readonly string _dossier;
        private readonly string _prefixe;
        private HttpListener _ecouteur;
        private Thread _fil;

        public Serveur(string dossier, string prefixe)
        {
            _dossier = dossier;
            _prefixe = prefixe.EndsWith("/") ? prefixe : prefixe + "/";
        }

        /// <summary>
        /// Démarre l'écoute ; les requêtes sont servies sur un fil d'arrière-plan
        /// </summary>
        public void Demarrer()
        {
            if (_ecouteur != null)
            {
                return;
            }

            Directory.CreateDirectory(_dossier);

            HttpListener ecouteur = new HttpListener();
            ecouteur.Prefixes.Add(_prefixe);
            ecouteur.Start();
            _ecouteur = ecouteur;

            _fil = new Thread(Ecouter);
            _fil.IsBackground = true;
            _fil.Name = "EpopServeur";
            _fil.Start(ecouteur);
        }

        /// <summary>
        /// Arrête l'écoute
        /// </summary>
        public void Arreter()
        {
            HttpListener ecouteur = _ecouteur;
            _ecouteur = null;
            if (ecouteur == null)
            {
                return;
            }

            try
            {
                ecouteur.Stop();
                ecouteur.Close();
            }
            catch (ObjectDisposedException)
            {
            }

            if (_fil != null)
            {
                _fil.Join(5000);
                _fil = null;
            }
        }

        private void Ecouter(object etat)
        {
            HttpListener ecouteur = (HttpListener)etat;
            while (ecouteur.IsListening)
            {
                HttpListenerContext contexte;
                try
                {
                    contexte = ecouteur.GetContext();
                }
                catch (HttpListenerException)
                {
                    break;
                }
                catch (ObjectDisposedException)
                {
                    break;
                }
                catch (InvalidOperationException)
                {
                    break;
                }

                try
                {
                    Traiter(contexte);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("EpopServeur : " + ex.Message);
                    try
                    {
                        Repondre(contexte.Response, HttpStatusCode.InternalServerError, "Erreur du serveur : " + ex.Message);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        private void Traiter(HttpListenerContext contexte)
        {
            HttpListenerRequest requete = contexte.Request;

            if (requete.HttpMethod != "POST")
            {
                Repondre(contexte.Response, HttpStatusCode.MethodNotAllowed, "Méthode refusée : envoyez le fichier par POST.");
                return;
            }

            string nom = NomSansChemin(requete.QueryString["fichier"]);
            if (nom.Length == 0)
            {
                Repondre(contexte.Response, HttpStatusCode.BadRequest, "Requête refusée : nom de fichier absent.");
                return;
            }

            string identifiant = requete.QueryString["identifiant"] ?? string.Empty;

            using (MemoryStream contenu = new MemoryStream())
            {
                requete.InputStream.CopyTo(contenu);
                File.WriteAllBytes(Path.Combine(_dossier, nom), contenu.ToArray());
                Console.WriteLine("EpopServeur : reçu " + nom + " (" + contenu.Length + " octets) de « " + identifiant + " »");
            }

            Repondre(contexte.Response, HttpStatusCode.OK, "OK");
        }

        /// <summary>
        /// Nom de fichier seul, sans aucune partie de chemin ; "" s'il n'en reste rien d'utilisable
        /// </summary>
        private static string NomSansChemin(string nom)
        {
            if (string.IsNullOrEmpty(nom))
            {
                return string.Empty;
            }

            string seul = nom.Replace('\\', '/');
            int i = seul.LastIndexOf('/');
            if (i >= 0)
            {
                seul = seul.Substring(i + 1);
            }
            seul = seul.Trim();

            if (seul == "." || seul == ".." || seul.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || seul.Contains(":"))
            {
                return string.Empty;
            }
            return seul;
        }

        private static void Repondre(HttpListenerResponse reponse, HttpStatusCode code, string texte)
        {
            byte[] octets = Encoding.UTF8.GetBytes(texte);
            reponse.StatusCode = (int)code;
            reponse.ContentType = "text/plain; charset=utf-8";
            reponse.ContentLength64 = octets.Length;
            reponse.OutputStream.Write(octets, 0, octets.Length);
            reponse.OutputStream.Close();
            reponse.Close();
        }
    }
}
