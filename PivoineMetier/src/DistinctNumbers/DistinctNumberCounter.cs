using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Runtime.CompilerServices;

namespace DistinctNumbers
{
	
	internal class DistinctNumberCounter
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool CountDistinctNumbers()
		{
			Hashtable hashtable = null;
			string text;
			int value;
			string key;
			try
			{
				hashtable = new Hashtable();
				using (StreamReader streamReader = new StreamReader(Quatevia.Pmsi.Pivoine.Metier.Folders.WorkspaceFolder + "ENR_Finess.iph", Encoding.Default))
				{
					value = 0;
					while ((text = streamReader.ReadLine()) != null)
					{
						value++;
						key = text.Substring(37, 17);
						if (!hashtable.ContainsKey(key))
						{
							hashtable.Add(key, value);
						}
					}
				}
				Quatevia.Pmsi.Pivoine.Metier.Moteur.EntierNbNumAnoDistincts = hashtable.Keys.Count;
				return true;
			}
			catch (Exception ex)
			{
				string text2 = "Problème durant la comptabilisation des N° Anonymat distincts !";
				text2 = text2 + Environment.NewLine + Environment.NewLine + ex.Message;
				MessageBox.Show(text2, "Comptage N° Anonymat", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
		}
	}
}
