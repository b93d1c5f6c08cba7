using System;
using System.IO;

namespace GalleRex.Browsers
{
	/// <summary>
	/// Rappresenta un file temporaneo, che viene creato nella costruzione dell'oggetto, e cancellato alla sua distruzione
	/// </summary>
	public class TemporaryFile
	{
		private string _fileName = string.Empty;


		/// <summary>
		/// Crea un file temporaneo vuoto
		/// </summary>
		public TemporaryFile()
		{
			// The file is created on disk here, so its name is reserved before any caller writes
			// to it.
			_fileName = CreateTmpFile();
		}

		/// <summary>
		/// Distrugge l'oggetto, cancellando il file temporaneo dal file system
		/// </summary>
		~TemporaryFile()
		{
			// This runs on the finalizer thread at an unpredictable time. Failures are swallowed
			// because an exception escaping a finalizer ends the process.
			try
			{
				File.Delete(_fileName);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Il filename del file temporaneo creato
		/// </summary>
		public string FileName
		{
			get
			{
				return _fileName;
			}
		}

		/// <summary>
		/// Crea un filename univoco da usare come file temporaneo
		/// </summary>
		/// <returns>Il nome del file temporaneo creato</returns>
		private static string CreateTmpFile()
		{
			string tmpfile = string.Empty;
			try
			{
				// Crea effettivamente un file vuoto con quel nome
				tmpfile = Path.GetTempFileName();
				// Setta gli attirbuti del file a temporaneo
				File.SetAttributes(tmpfile, FileAttributes.Temporary);
			}
			catch (Exception exc)
			{
				// Every failure surfaces as an IOException that keeps only the message of the
				// original exception.
				throw (new IOException("Unable to create TEMP file or set its attributes: " + exc.Message));
			}
			// Ritorna il nome del file
			return tmpfile;
		}
	}
}
