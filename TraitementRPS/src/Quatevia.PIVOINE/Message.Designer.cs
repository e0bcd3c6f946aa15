namespace Quatevia.PIVOINE {
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres
    ///   choses, à la consultation des chaînes localisées.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Message {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Message() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Quatevia.PIVOINE.Message", typeof(Message).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le traitement s'est terminé avec succès.
        /// </summary>
        internal static string ALLER_MENU_GENERER_FICHIER_EXPORT {
            get {
                return ResourceManager.GetString("ALLER_MENU_GENERER_FICHIER_EXPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Veuillez paramétrer les répertoires de l'utilisateur (menu Paramètres).
        /// </summary>
        internal static string ATTENTION_PARAMETRER_REP_USER {
            get {
                return ResourceManager.GetString("ATTENTION_PARAMETRER_REP_USER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le chargement de l'application a échoué.
        /// </summary>
        internal static string CHARGEMENT_SOFT {
            get {
                return ResourceManager.GetString("CHARGEMENT_SOFT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Veuillez choisir un répertoire en dehors du répertoire de l'application.
        /// </summary>
        internal static string CHOISIR_PATH_PAS_DANS_REP {
            get {
                return ResourceManager.GetString("CHOISIR_PATH_PAS_DANS_REP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Choisissez le répertoire où copier le fichier de transmission ePOP.
        /// </summary>
        internal static string CHOISIR_REP {
            get {
                return ResourceManager.GetString("CHOISIR_REP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Confirmation
        /// </summary>
        internal static string CONF_OPERATION {
            get {
                return ResourceManager.GetString("CONF_OPERATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chargement de la liste des années impossible.
        /// </summary>
        internal static string CONF_PARAM_CHARG_ANNEE {
            get {
                return ResourceManager.GetString("CONF_PARAM_CHARG_ANNEE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chargement de la liste des trimestres impossible.
        /// </summary>
        internal static string CONF_PARAM_CHARG_TRIMESTRE {
            get {
                return ResourceManager.GetString("CONF_PARAM_CHARG_TRIMESTRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Initialisation de la période de traitement impossible.
        /// </summary>
        internal static string CONF_PARAM_INIT_COMBO {
            get {
                return ResourceManager.GetString("CONF_PARAM_INIT_COMBO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrôle du fichier d'anonymisation
        /// </summary>
        internal static string CONTROL_FICHIER_ANO {
            get {
                return ResourceManager.GetString("CONTROL_FICHIER_ANO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fin normale du traitement.
        /// </summary>
        internal static string DEROULEMENT_NORMAL {
            get {
                return ResourceManager.GetString("DEROULEMENT_NORMAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Détermination du numéro FINESS impossible.
        /// </summary>
        internal static string DETERMINATION_FINESS_IMP {
            get {
                return ResourceManager.GetString("DETERMINATION_FINESS_IMP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les données sont incorrectes : lancez d'abord un traitement complet (bouton « Démarrer »).
        /// </summary>
        internal static string DONNEES_INCORRECTS {
            get {
                return ResourceManager.GetString("DONNEES_INCORRECTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur
        /// </summary>
        internal static string ERREUR {
            get {
                return ResourceManager.GetString("ERREUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur de chargement
        /// </summary>
        internal static string ERREUR_CHGT {
            get {
                return ResourceManager.GetString("ERREUR_CHGT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur au chargement de l'application.
        /// </summary>
        internal static string ERREUR_CHGT_APP {
            get {
                return ResourceManager.GetString("ERREUR_CHGT_APP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Étape : anonymisation.
        /// </summary>
        internal static string ETAPE_ANONYMISATION {
            get {
                return ResourceManager.GetString("ETAPE_ANONYMISATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Étape : anonymisation des RPA.
        /// </summary>
        internal static string ETAPE_ANONYMISATION_RPA {
            get {
                return ResourceManager.GetString("ETAPE_ANONYMISATION_RPA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Étape : anonymisation des RPS.
        /// </summary>
        internal static string ETAPE_ANONYMISATION_RPS {
            get {
                return ResourceManager.GetString("ETAPE_ANONYMISATION_RPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Étape : chaînage.
        /// </summary>
        internal static string ETAPE_FUSION {
            get {
                return ResourceManager.GetString("ETAPE_FUSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Étape : chaînage des RPS avec les fichiers HOSP-PMSI et ANO-HOSP.
        /// </summary>
        internal static string ETAPE_FUSION_RPS_HOSPPMSI {
            get {
                return ResourceManager.GetString("ETAPE_FUSION_RPS_HOSPPMSI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Étape : récupération des tables de contrôle.
        /// </summary>
        internal static string ETAPE_RECUPERATION_CONTROLE {
            get {
                return ResourceManager.GetString("ETAPE_RECUPERATION_CONTROLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Début du traitement des RPS.
        /// </summary>
        internal static string ETAPE_TRAITEMENT {
            get {
                return ResourceManager.GetString("ETAPE_TRAITEMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Étape : vérification des RPS.
        /// </summary>
        internal static string ETAPE_VERIFICATION {
            get {
                return ResourceManager.GetString("ETAPE_VERIFICATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Début du traitement des RPA.
        /// </summary>
        internal static string ETAPE_VERIFICATION_RPA {
            get {
                return ResourceManager.GetString("ETAPE_VERIFICATION_RPA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Étape : vérification préliminaire des RPA.
        /// </summary>
        internal static string ETAPE_VERIFICATION_RPA_PRELIMINAIRE {
            get {
                return ResourceManager.GetString("ETAPE_VERIFICATION_RPA_PRELIMINAIRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Traitement des RPA terminé.
        /// </summary>
        internal static string ETAPE_VERIFICATION_RPA_TERMINE {
            get {
                return ResourceManager.GetString("ETAPE_VERIFICATION_RPA_TERMINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Traitement des RPS terminé.
        /// </summary>
        internal static string ETAPE_VERIFICATION_TERMINE {
            get {
                return ResourceManager.GetString("ETAPE_VERIFICATION_TERMINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L'exportation du paramétrage a échoué.
        /// </summary>
        internal static string EXPORT_PARAM_KO {
            get {
                return ResourceManager.GetString("EXPORT_PARAM_KO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le paramétrage a été exporté dans le fichier {0}.
        /// </summary>
        internal static string EXPORT_PARAM_OK {
            get {
                return ResourceManager.GetString("EXPORT_PARAM_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le fichier EXPLORE.vbs est introuvable dans le répertoire de l'application.
        /// </summary>
        internal static string FICHIER_EXPLORE_INTROUVABLE {
            get {
                return ResourceManager.GetString("FICHIER_EXPLORE_INTROUVABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le fichier de transmission a été copié dans le répertoire : 
        /// </summary>
        internal static string FICHIER_GENERER {
            get {
                return ResourceManager.GetString("FICHIER_GENERER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le numéro FINESS « {0} » de la première ligne du fichier est incorrect : il doit compter 9 chiffres.
        /// </summary>
        internal static string FORMAT_FINESS_INCORRECT {
            get {
                return ResourceManager.GetString("FORMAT_FINESS_INCORRECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le fichier HOSP-PMSI est introuvable.
        /// </summary>
        internal static string HOSP_PMSI_NON_TROUVE {
            get {
                return ResourceManager.GetString("HOSP_PMSI_NON_TROUVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L'importation du paramétrage a échoué : le fichier choisi n'est pas un fichier de paramétrage valide.
        /// </summary>
        internal static string IMPORT_PARAM_KO {
            get {
                return ResourceManager.GetString("IMPORT_PARAM_KO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le paramétrage a été importé. Il sera pris en compte au prochain démarrage.
        /// </summary>
        internal static string IMPORT_PARAM_OK {
            get {
                return ResourceManager.GetString("IMPORT_PARAM_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Information
        /// </summary>
        internal static string INFO {
            get {
                return ResourceManager.GetString("INFO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Initialisation de la période de traitement impossible.
        /// </summary>
        internal static string INIT_PARAM_DATE {
            get {
                return ResourceManager.GetString("INIT_PARAM_DATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur durant le traitement.
        /// </summary>
        internal static string LANCEMENT_TRAITEMENT {
            get {
                return ResourceManager.GetString("LANCEMENT_TRAITEMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le fichier de transmission n'a pas été copié.
        /// </summary>
        internal static string NON_GENERATION_SOUHAITE {
            get {
                return ResourceManager.GetString("NON_GENERATION_SOUHAITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichier introuvable
        /// </summary>
        internal static string NON_TROUVE {
            get {
                return ResourceManager.GetString("NON_TROUVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Opération réussie
        /// </summary>
        internal static string OPERATION_REUSSI {
            get {
                return ResourceManager.GetString("OPERATION_REUSSI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossible d'ouvrir les dossiers de l'utilisateur.
        /// </summary>
        internal static string PAS_DE_REP_USER {
            get {
                return ResourceManager.GetString("PAS_DE_REP_USER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Initialisation de l'application
        /// </summary>
        internal static string PREMIERE_INIT_SOFT {
            get {
                return ResourceManager.GetString("PREMIERE_INIT_SOFT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Problème durant la génération du fichier.
        /// </summary>
        internal static string PROB_GENERATION_FICHIER {
            get {
                return ResourceManager.GetString("PROB_GENERATION_FICHIER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Problème durant le traitement :
        /// </summary>
        internal static string PROB_TRAITEMENT {
            get {
                return ResourceManager.GetString("PROB_TRAITEMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrôles RPA
        /// </summary>
        internal static string RAPPORT_CTLA {
            get {
                return ResourceManager.GetString("RAPPORT_CTLA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrôles RPS
        /// </summary>
        internal static string RAPPORT_CTLS {
            get {
                return ResourceManager.GetString("RAPPORT_CTLS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le rapport n'a pas été généré.
        /// </summary>
        internal static string RAPPORT_NON_GENERER {
            get {
                return ResourceManager.GetString("RAPPORT_NON_GENERER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossible de vider le répertoire.
        /// </summary>
        internal static string RAZ_REP_XML {
            get {
                return ResourceManager.GetString("RAZ_REP_XML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La version de l'application est incorrecte : sa signature ne correspond pas à la version attendue.
        /// </summary>
        internal static string VERSION_INCORRECT {
            get {
                return ResourceManager.GetString("VERSION_INCORRECT", resourceCulture);
            }
        }
    }
}
