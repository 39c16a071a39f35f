// Stand-in for the Infralution.Licensing library, which no registry serves here. It holds only the
// members that küchen-fuchs calls. The licence part always refuses: no key validates, so the
// program stays a demo. The evaluation monitor does its real work in the (per-user) registry.
using System;
using System.Globalization;
using Microsoft.Win32;

namespace Infralution.Licensing
{
	public class EncryptedLicense
	{
		public string ProductInfo { get; private set; }
	}

	public class EncryptedLicenseProvider
	{
		/// <summary>Stand-in for the licence check: refuses every key.</summary>
		public EncryptedLicense ValidateLicenseKey(string licenseParameters, string key)
		{
			return null;
		}
	}

	public static class LicenseUtilities
	{
		/// <summary>A short checksum of the text: four hex digits of a rolling sum of its UTF-8 bytes.</summary>
		public static string Checksum(string text)
		{
			int sum = 0;
			foreach (byte b in System.Text.Encoding.UTF8.GetBytes(text))
				sum = (sum * 31 + b) & 0xFFFF;
			return sum.ToString("X4");
		}
	}

	public abstract class EvaluationMonitor
	{
		protected DateTime firstUseDate;
		protected bool invalid;

		/// <summary>Whole days since the first recorded use.</summary>
		public int DaysInUse
		{
			get { return (int)(DateTime.Today - firstUseDate.Date).TotalDays; }
		}

		/// <summary>True when the record of the first use can't be used.</summary>
		public bool Invalid
		{
			get { return invalid; }
		}
	}

	/// <summary>Records the first day of use for a product in the current user's registry.</summary>
	public class RegistryEvaluationMonitor : EvaluationMonitor
	{
		public RegistryEvaluationMonitor(string productId)
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Evaluation\" + productId))
			{
				string value = key.GetValue("FirstUse") as string;
				if (value == null)
				{
					value = DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
					key.SetValue("FirstUse", value);
				}
				invalid = !DateTime.TryParseExact(value, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out firstUseDate)
					|| firstUseDate > DateTime.Today;
			}
		}
	}
}
