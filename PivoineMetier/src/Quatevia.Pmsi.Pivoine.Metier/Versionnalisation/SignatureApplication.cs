/*
 * Computes a version signature by handing a fixed list of executable, library and ini file paths,
 * all under Folders.Demarrage, to ControlIntegrite.CalculVersion. Any exception is shown in a
 * message box and yields an empty string instead of a signature.
 */
using System;
using System.Windows.Forms;
using UtilPOP;
using System.Runtime.CompilerServices;

namespace Quatevia.Pmsi.Pivoine.Metier.Versionnalisation
{
	
	public class SignatureApplication
	{
		/// <summary>
		/// The JIT is told not to inline this method, so it always keeps its own stack frame.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string CalcCtlVersion()
		{
			// The array has 26 slots but only 23 paths are filled below, so the last three entries
			// are still null when the array is passed on. Adding paths past the 26th slot would
			// throw IndexOutOfRangeException and return an empty string.
			string[] fichiers = new string[26];
			string text = string.Empty;
			int num = 0;
			text = Folders.Demarrage;
			string result;
			try
			{
				// num advances after each assignment, so the entries fill slots 0 to 22 in exactly
				// this order, and that order is what CalculVersion receives.
				fichiers[num++] = text + "Quatevia.Pmsi.Pivoine.exe";
				fichiers[num++] = text + "CEGedi.dll";
				fichiers[num++] = text + "Quatevia.Pmsi.Pivoine.ini";
				fichiers[num++] = text + "Quatevia.Pmsi.Pivoine.CB.dll";
				fichiers[num++] = text + "Quatevia.Pmsi.Pivoine.CB.Metier.ini";
				fichiers[num++] = text + "Quatevia.Pmsi.Pivoine.CB.Metier.dll";
				fichiers[num++] = text + "Quatevia.Pmsi.Pivoine.Metier.ini";
				fichiers[num++] = text + "Quatevia.Pmsi.Pivoine.Metier.dll";
				fichiers[num++] = text + "Quatevia.Pmsi.Pivoine.TNH.dll";
				fichiers[num++] = text + "Quatevia.Pmsi.Pivoine.TNH.Metier.ini";
				fichiers[num++] = text + "Quatevia.Pmsi.Pivoine.TNH.Metier.dll";
				fichiers[num++] = text + "Quatevia.Pmsi.Pivoine.PSY.dll";
				fichiers[num++] = text + "Quatevia.Pmsi.Pivoine.PSY.Metier.ini";
				fichiers[num++] = text + "Quatevia.Pmsi.Pivoine.PSY.Metier.dll";
				fichiers[num++] = text + "Quatevia.Pmsi.Pivoine.SLD.dll";
				fichiers[num++] = text + "Quatevia.Pmsi.Pivoine.SLD.Metier.ini";
				fichiers[num++] = text + "Quatevia.Pmsi.Pivoine.SLD.Metier.dll";
				fichiers[num++] = text + "Quatevia.Pmsi.Pivoine.SSR.dll";
				fichiers[num++] = text + "Quatevia.Pmsi.Pivoine.SSR.Metier.ini";
				fichiers[num++] = text + "Quatevia.Pmsi.Pivoine.SSR.Metier.dll";
				fichiers[num++] = text + "Quatevia.Pmsi.Pivoine.MCO.dll";
				fichiers[num++] = text + "Quatevia.Pmsi.Pivoine.MCO.Metier.ini";
				fichiers[num++] = text + "Quatevia.Pmsi.Pivoine.MCO.Metier.dll";
				result = ControlIntegrite.CalculVersion(fichiers);
			}
			catch (Exception ex)
			{
				string text2 = "Problème durant le calcul de la signature !";
				text2 = text2 + Environment.NewLine + Environment.NewLine + ex.Message;
				MessageBox.Show(text2, "Calcul Signature", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				result = string.Empty;
			}
			return result;
		}
	}
}
