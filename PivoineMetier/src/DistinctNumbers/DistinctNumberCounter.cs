/*
 * Counts the distinct values in a fixed 17-character column of the workspace file ENR_Finess.iph
 * and stores that count in Moteur.EntierNbNumAnoDistincts. On any error it shows a message box and
 * returns false.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections;

namespace DistinctNumbers
{
	
	internal class DistinctNumberCounter
	{
		public static bool CountDistinctNumbers()
		{
			Hashtable hashtable = new Hashtable();
			string ligne;
			int numLigne;
			string numAnonyme;
			try
			{
				using (StreamReader streamReader = new StreamReader(Quatevia.Pmsi.Pivoine.Metier.Folders.WorkspaceFolder + "ENR_Finess.iph", Encoding.Default))
				{
					numLigne = 0;
					while ((ligne = streamReader.ReadLine()) != null)
					{
						numLigne++;
						// The key is characters 37 to 53 (zero-based). A line shorter than 54
						// characters throws, which aborts the count and leaves the stored total
						// unchanged. Example: keys K1, K2, K1 on the first three lines keep K1→1
						// and K2→2, giving 2. An empty file gives 0.
						numAnonyme = ligne.Substring(37, 17);
						if (!hashtable.ContainsKey(numAnonyme))
						{
							hashtable.Add(numAnonyme, numLigne);
						}
					}
				}
				Quatevia.Pmsi.Pivoine.Metier.Moteur.EntierNbNumAnoDistincts = hashtable.Keys.Count;
				return true;
			}
			catch (Exception ex)
			{
				string message = "Problème durant la comptabilisation des N° Anonymat distincts !";
				message = message + Environment.NewLine + Environment.NewLine + ex.Message;
				MessageBox.Show(message, "Comptage N° Anonymat", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
		}
	}
}
