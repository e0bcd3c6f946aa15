namespace Quatevia.PIVOINE.SERVICE {
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres
    ///   choses, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Message {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Message() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Quatevia.PIVOINE.SERVICE.Message", typeof(Message).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string CODE_RETOUR_11 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identité absente ou incomplète .
        /// </summary>
        internal static string CODE_RETOUR_12 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identité incohérente.
        /// </summary>
        internal static string CODE_RETOUR_13 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiants d&apos;administration absent, incomplet ou invalide . 
        /// </summary>
        internal static string CODE_RETOUR_21 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Informations de séjour non cohérentes .
        /// </summary>
        internal static string CODE_RETOUR_22 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_22", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sexe incohérent.
        /// </summary>
        internal static string CODE_RETOUR_31 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_31", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Données socio-démographiques incohérentes .
        /// </summary>
        internal static string CODE_RETOUR_32 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Poids incohérent.
        /// </summary>
        internal static string CODE_RETOUR_41 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_41", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code postal inconnu ou invalide.
        /// </summary>
        internal static string CODE_RETOUR_51 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_51", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Suite du séjour incorrecte.
        /// </summary>
        internal static string CODE_RETOUR_52 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_52", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Domicile incorrect.
        /// </summary>
        internal static string CODE_RETOUR_53 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_53", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code CIM inconnu ou invalide.
        /// </summary>
        internal static string CODE_RETOUR_61 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_61", resourceCulture);
            }
        }
        
        internal static string CODE_RETOUR_9 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enregistrement RPS inexploitable (code 1993).
        /// </summary>
        internal static string ENR_RPS_INEXPLOITABLE {
            get {
                return ResourceManager.GetString("ENR_RPS_INEXPLOITABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Historique des enregistrements RPA non exploitable (code 2000) : .
        /// </summary>
        internal static string ENREGISTREMENT_RPA_NON_EXPLOIT {
            get {
                return ResourceManager.GetString("ENREGISTREMENT_RPA_NON_EXPLOIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le fichier n&apos;est pas Ansi . 
        /// </summary>
        internal static string ERR_ENCOD_ANSI {
            get {
                return ResourceManager.GetString("ERR_ENCOD_ANSI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;enregistrement 10 non présent .
        /// </summary>
        internal static string ERR_RPA_10_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_10_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;enregistrement 10 multiple.
        /// </summary>
        internal static string ERR_RPA_10_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_10_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le nom &quot;{0}&quot; ne doit pas être null ou vide.
        /// </summary>
        internal static string ERR_RPA_100 {
            get {
                return ResourceManager.GetString("ERR_RPA_100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;enregistrement 11 non présent .
        /// </summary>
        internal static string ERR_RPA_11_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_11_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;enregistrement 11 multiple.
        /// </summary>
        internal static string ERR_RPA_11_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_11_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;enregistrement 12 non présent .
        /// </summary>
        internal static string ERR_RPA_12_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_12_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;enregistrement 12 multiple.
        /// </summary>
        internal static string ERR_RPA_12_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_12_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;enregistrement 13 non présent .
        /// </summary>
        internal static string ERR_RPA_13_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_13_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;enregistrement 13 multiple.
        /// </summary>
        internal static string ERR_RPA_13_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_13_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;enregistrement 14 non présent .
        /// </summary>
        internal static string ERR_RPA_14_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_14_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;enregistrement 14 multiple.
        /// </summary>
        internal static string ERR_RPA_14_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_14_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;enregistrement 15 non présent .
        /// </summary>
        internal static string ERR_RPA_15_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_15_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;enregistrement 15 multiple.
        /// </summary>
        internal static string ERR_RPA_15_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_15_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;enregistrement 16 non présent .
        /// </summary>
        internal static string ERR_RPA_16_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_16_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;enregistrement 16 multiple.
        /// </summary>
        internal static string ERR_RPA_16_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_16_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;enregistrement 17 non présent .
        /// </summary>
        internal static string ERR_RPA_17_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_17_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;enregistrement 17 multiple.
        /// </summary>
        internal static string ERR_RPA_17_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_17_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;enregistrement 18 non présent .
        /// </summary>
        internal static string ERR_RPA_18_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_18_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;enregistrement 18 multiple.
        /// </summary>
        internal static string ERR_RPA_18_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_18_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;enregistrement 19 non présent .
        /// </summary>
        internal static string ERR_RPA_19_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_19_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;enregistrement 19 multiple.
        /// </summary>
        internal static string ERR_RPA_19_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_19_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;enregistrement 04 non présent .
        /// </summary>
        internal static string ERR_RPA_4_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_4_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;enregistrement 04 multiple.
        /// </summary>
        internal static string ERR_RPA_4_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_4_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;enregistrement 05 non présent .
        /// </summary>
        internal static string ERR_RPA_5_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_5_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;enregistrement 05 multiple.
        /// </summary>
        internal static string ERR_RPA_5_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_5_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;enregistrement 06 non présent .
        /// </summary>
        internal static string ERR_RPA_6_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_6_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;enregistrement 06 multiple.
        /// </summary>
        internal static string ERR_RPA_6_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_6_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;enregistrement 07 non présent .
        /// </summary>
        internal static string ERR_RPA_7_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_7_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;enregistrement 07 multiple.
        /// </summary>
        internal static string ERR_RPA_7_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_7_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;enregistrement 08 non présent .
        /// </summary>
        internal static string ERR_RPA_8_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_8_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;enregistrement 08 multiple.
        /// </summary>
        internal static string ERR_RPA_8_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_8_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;enregistrement 08 RPA venant de l&apos;UM dont le type de séjour est 8 ou U ou Z .
        /// </summary>
        internal static string ERR_RPA_8_2 {
            get {
                return ResourceManager.GetString("ERR_RPA_8_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;enregistrement 09 non présent .
        /// </summary>
        internal static string ERR_RPA_9_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_9_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;enregistrement 09 multiple.
        /// </summary>
        internal static string ERR_RPA_9_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_9_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La suppression a été effectué avec succès.
        /// </summary>
        internal static string ERR_SUPPRESSION_BASE {
            get {
                return ResourceManager.GetString("ERR_SUPPRESSION_BASE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;enregistrement ne contient pas de type d&apos;enregistrement 10 en entrée..
        /// </summary>
        internal static string ERREUR_10_0 {
            get {
                return ResourceManager.GetString("ERREUR_10_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un enregistrement de type 10 a déjà été saisi pour l&apos;identifiant &quot;{0}&quot;.
        /// </summary>
        internal static string ERREUR_10_1 {
            get {
                return ResourceManager.GetString("ERREUR_10_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une erreur inconnue est survenue.
        /// </summary>
        internal static string ERREUR_100 {
            get {
                return ResourceManager.GetString("ERREUR_100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La taille de l&apos;enregistrement n&apos;est pas valide. L&apos;enregistrement est de taille {0} alors que la taille attendue est {1}.
        /// </summary>
        internal static string ERREUR_101 {
            get {
                return ResourceManager.GetString("ERREUR_101", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le type d&apos;enregistrement n&apos;est pas valide.
        /// </summary>
        internal static string ERREUR_102 {
            get {
                return ResourceManager.GetString("ERREUR_102", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;identifiant n&apos;est pas valide.
        /// </summary>
        internal static string ERREUR_103 {
            get {
                return ResourceManager.GetString("ERREUR_103", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le code ASO n&apos;est pas valide.
        /// </summary>
        internal static string ERREUR_104 {
            get {
                return ResourceManager.GetString("ERREUR_104", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le code AM n&apos;est pas valide.
        /// </summary>
        internal static string ERREUR_105 {
            get {
                return ResourceManager.GetString("ERREUR_105", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La taille de l&apos;enregistrement n&apos;est pas valide.
        /// </summary>
        internal static string ERREUR_106 {
            get {
                return ResourceManager.GetString("ERREUR_106", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;enregistrement ne contient pas de type d&apos;enregistrement 11 en entrée..
        /// </summary>
        internal static string ERREUR_11_0 {
            get {
                return ResourceManager.GetString("ERREUR_11_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un enregistrement de type 11 a déjà été saisi pour l&apos;identifiant &quot;{0}&quot;.
        /// </summary>
        internal static string ERREUR_11_1 {
            get {
                return ResourceManager.GetString("ERREUR_11_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;enregistrement ne contient pas de type d&apos;enregistrement 12 en entrée..
        /// </summary>
        internal static string ERREUR_12_0 {
            get {
                return ResourceManager.GetString("ERREUR_12_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un enregistrement de type 12 a déjà été saisi pour l&apos;identifiant &quot;{0}&quot;.
        /// </summary>
        internal static string ERREUR_12_1 {
            get {
                return ResourceManager.GetString("ERREUR_12_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;enregistrement ne contient pas de type d&apos;enregistrement 13 en entrée..
        /// </summary>
        internal static string ERREUR_13_0 {
            get {
                return ResourceManager.GetString("ERREUR_13_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un enregistrement de type 13 a déjà été saisi pour l&apos;identifiant &quot;{0}&quot;.
        /// </summary>
        internal static string ERREUR_13_1 {
            get {
                return ResourceManager.GetString("ERREUR_13_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;enregistrement ne contient pas de type d&apos;enregistrement 14 en entrée..
        /// </summary>
        internal static string ERREUR_14_0 {
            get {
                return ResourceManager.GetString("ERREUR_14_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;enregistrement ne contient pas de type d&apos;enregistrement 15 en entrée..
        /// </summary>
        internal static string ERREUR_15_0 {
            get {
                return ResourceManager.GetString("ERREUR_15_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La date de naissance a déjà été saisi pour cette UM..
        /// </summary>
        internal static string ERREUR_16 {
            get {
                return ResourceManager.GetString("ERREUR_16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;enregistrement ne contient pas de type d&apos;enregistrement 17 en entrée..
        /// </summary>
        internal static string ERREUR_17 {
            get {
                return ResourceManager.GetString("ERREUR_17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;enregistrement ne contient pas de type d&apos;enregistrement 18 en entrée..
        /// </summary>
        internal static string ERREUR_18_0 {
            get {
                return ResourceManager.GetString("ERREUR_18_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Trop d&apos;enregistrements de type 18 pour l&apos;UM (nombre max = 25).
        /// </summary>
        internal static string ERREUR_18_1 {
            get {
                return ResourceManager.GetString("ERREUR_18_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;enregistrement ne contient pas de type d&apos;enregistrement 19 en entrée..
        /// </summary>
        internal static string ERREUR_19_0 {
            get {
                return ResourceManager.GetString("ERREUR_19_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Trop d&apos;enregistrements de type 19 pour l&apos;UM (nombre max = 50).
        /// </summary>
        internal static string ERREUR_19_1 {
            get {
                return ResourceManager.GetString("ERREUR_19_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La suppression de données de tarification a échoué.
        /// </summary>
        internal static string ERREUR_20 {
            get {
                return ResourceManager.GetString("ERREUR_20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;enregistrement ne contient pas de type d&apos;enregistrement 04 en entrée..
        /// </summary>
        internal static string ERREUR_21 {
            get {
                return ResourceManager.GetString("ERREUR_21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;enregistrement ne contient pas de type d&apos;enregistrement 05 en entrée..
        /// </summary>
        internal static string ERREUR_22 {
            get {
                return ResourceManager.GetString("ERREUR_22", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;enregistrement ne contient pas de type d&apos;enregistrement 06 en entrée..
        /// </summary>
        internal static string ERREUR_23 {
            get {
                return ResourceManager.GetString("ERREUR_23", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;enregistrement ne contient pas de type d&apos;enregistrement 07 en entrée..
        /// </summary>
        internal static string ERREUR_24 {
            get {
                return ResourceManager.GetString("ERREUR_24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;enregistrement ne contient pas de type d&apos;enregistrement 08 en entrée..
        /// </summary>
        internal static string ERREUR_25 {
            get {
                return ResourceManager.GetString("ERREUR_25", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;enregistrement ne contient pas de type d&apos;enregistrement 09 en entrée..
        /// </summary>
        internal static string ERREUR_26 {
            get {
                return ResourceManager.GetString("ERREUR_26", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un enregistrement de type 10 a déjà été saisi pour l&apos;identifiant &quot;{0}&quot;.
        /// </summary>
        internal static string ERREUR_27 {
            get {
                return ResourceManager.GetString("ERREUR_27", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un enregistrement de type 11 a déjà été saisi pour l&apos;identifiant &quot;{0}&quot;.
        /// </summary>
        internal static string ERREUR_28 {
            get {
                return ResourceManager.GetString("ERREUR_28", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un enregistrement de type 12 a déjà été saisi pour l&apos;identifiant &quot;{0}&quot;.
        /// </summary>
        internal static string ERREUR_29 {
            get {
                return ResourceManager.GetString("ERREUR_29", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un enregistrement de type 13 a déjà été saisi pour l&apos;identifiant &quot;{0}&quot;.
        /// </summary>
        internal static string ERREUR_30 {
            get {
                return ResourceManager.GetString("ERREUR_30", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;enregistrement ne contient pas de type d&apos;enregistrement 14 en entrée..
        /// </summary>
        internal static string ERREUR_31 {
            get {
                return ResourceManager.GetString("ERREUR_31", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;enregistrement ne contient pas de type d&apos;enregistrement 15 en entrée..
        /// </summary>
        internal static string ERREUR_32 {
            get {
                return ResourceManager.GetString("ERREUR_32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;enregistrement ne contient pas de type d&apos;enregistrement 04 en entrée).
        /// </summary>
        internal static string ERREUR_4_0 {
            get {
                return ResourceManager.GetString("ERREUR_4_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un enregistrement de type 04 a déjà été saisi pour l&apos;identifiant &quot;{0}&quot;.
        /// </summary>
        internal static string ERREUR_4_1 {
            get {
                return ResourceManager.GetString("ERREUR_4_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;enregistrement ne contient pas de type d&apos;enregistrement 05 en entrée..
        /// </summary>
        internal static string ERREUR_5_0 {
            get {
                return ResourceManager.GetString("ERREUR_5_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un enregistrement de type 05 a déjà été saisi pour l&apos;identifiant &quot;{0}&quot;.
        /// </summary>
        internal static string ERREUR_5_1 {
            get {
                return ResourceManager.GetString("ERREUR_5_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;enregistrement ne contient pas de type d&apos;enregistrement 06 en entrée..
        /// </summary>
        internal static string ERREUR_6_0 {
            get {
                return ResourceManager.GetString("ERREUR_6_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un enregistrement de type 06 a déjà été saisi pour l&apos;identifiant &quot;{0}&quot;.
        /// </summary>
        internal static string ERREUR_6_1 {
            get {
                return ResourceManager.GetString("ERREUR_6_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;enregistrement ne contient pas de type d&apos;enregistrement 07 en entrée..
        /// </summary>
        internal static string ERREUR_7_0 {
            get {
                return ResourceManager.GetString("ERREUR_7_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un enregistrement de type 07 a déjà été saisi pour l&apos;identifiant &quot;{0}&quot;.
        /// </summary>
        internal static string ERREUR_7_1 {
            get {
                return ResourceManager.GetString("ERREUR_7_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;enregistrement ne contient pas de type d&apos;enregistrement 08 en entrée..
        /// </summary>
        internal static string ERREUR_8_0 {
            get {
                return ResourceManager.GetString("ERREUR_8_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un enregistrement de type 08 a déjà été saisi pour l&apos;identifiant &quot;{0}&quot;.
        /// </summary>
        internal static string ERREUR_8_1 {
            get {
                return ResourceManager.GetString("ERREUR_8_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;enregistrement ne contient pas de type d&apos;enregistrement 09 en entrée..
        /// </summary>
        internal static string ERREUR_9_0 {
            get {
                return ResourceManager.GetString("ERREUR_9_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un enregistrement de type 09 a déjà été saisi pour l&apos;identifiant &quot;{0}&quot;.
        /// </summary>
        internal static string ERREUR_9_1 {
            get {
                return ResourceManager.GetString("ERREUR_9_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;enregistrement inconnu.
        /// </summary>
        internal static string LIB_TYPE1 {
            get {
                return ResourceManager.GetString("LIB_TYPE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Longueur enregistrement incorrecte.
        /// </summary>
        internal static string LIB_TYPE2 {
            get {
                return ResourceManager.GetString("LIB_TYPE2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Zone numérique incorrecte.
        /// </summary>
        internal static string LIB_TYPE3 {
            get {
                return ResourceManager.GetString("LIB_TYPE3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enregistrement 10 inexistant.
        /// </summary>
        internal static string LIB_TYPE4 {
            get {
                return ResourceManager.GetString("LIB_TYPE4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Plusieurs enregistrement 10.
        /// </summary>
        internal static string LIB_TYPE5 {
            get {
                return ResourceManager.GetString("LIB_TYPE5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N° immatriculation obligatoire avec rang gémellaire différent de 00..
        /// </summary>
        internal static string LIB_TYPE6 {
            get {
                return ResourceManager.GetString("LIB_TYPE6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {1} caractères dont {0} erreur(s).
        /// </summary>
        internal static string NUM_TYPE_ERR_CARAC_ACTE {
            get {
                return ResourceManager.GetString("NUM_TYPE_ERR_CARAC_ACTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {1} N° Identification dont {0} erreur(s).
        /// </summary>
        internal static string NUM_TYPE_ERR_IDENT {
            get {
                return ResourceManager.GetString("NUM_TYPE_ERR_IDENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {1} entrées dont {0} erreur(s).
        /// </summary>
        internal static string NUM_TYPE_ERR_MOR {
            get {
                return ResourceManager.GetString("NUM_TYPE_ERR_MOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {1} lignes dont {0} erreur(s).
        /// </summary>
        internal static string NUM_TYPE_ERR_VAR {
            get {
                return ResourceManager.GetString("NUM_TYPE_ERR_VAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} erreurs sur les caractères d&apos;un actes.
        /// </summary>
        internal static string TYPE_ERR_CARAC_ACTE {
            get {
                return ResourceManager.GetString("TYPE_ERR_CARAC_ACTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} erreurs sur les N° Identification.
        /// </summary>
        internal static string TYPE_ERR_IDENT {
            get {
                return ResourceManager.GetString("TYPE_ERR_IDENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} erreurs dont sur les colonnes.
        /// </summary>
        internal static string TYPE_ERR_MOR {
            get {
                return ResourceManager.GetString("TYPE_ERR_MOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} erreurs dont sur les colonnes.
        /// </summary>
        internal static string TYPE_ERR_VAR {
            get {
                return ResourceManager.GetString("TYPE_ERR_VAR", resourceCulture);
            }
        }
    }
}
