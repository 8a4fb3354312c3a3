/*
 * Exposes eDALIInterfaceType to a component-model property editor as display strings. GetItem
 * converts between enum and label in both directions, and the three overrides offer a fixed,
 * exclusive dropdown holding the two labels.
 */
using SupportLibrary.Numbers;

namespace JalreRio.DALI.Constants2
{
	public class cDALIInterfaceTypeConverter : System.ComponentModel.StringConverter
	{
		public static string GetItem(eDALIInterfaceType e)
		{
			if (e == eDALIInterfaceType.WIRELESS_THREAD)
			{
				return ("DALI+ Thread");
			}

			// Every type other than WIRELESS_THREAD gets the Bravilix label.
			return ("Bravilix test system");
		}

		/// <summary>
		/// Compares against the labels that the other overload produces, so renaming a label keeps
		/// both directions in step. Any other string gives null, and the Bravilix label always maps
		/// back to WIRED_BRAVILIX.
		/// </summary>
		public static eDALIInterfaceType? GetItem(string value)
		{
			if (value == GetItem(eDALIInterfaceType.WIRELESS_THREAD))
			{
				return (eDALIInterfaceType.WIRELESS_THREAD);
			}

			if (value == GetItem(eDALIInterfaceType.WIRED_BRAVILIX))
			{
				return (eDALIInterfaceType.WIRED_BRAVILIX);
			}

			return (null);
		}

		/// <summary>
		/// Returning true makes the editor accept only the listed values rather than free text.
		/// </summary>
		public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
		{
			return (true);
		}

		public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
		{
			return (new System.ComponentModel.TypeConverter.StandardValuesCollection(new string[] { GetItem(eDALIInterfaceType.WIRED_BRAVILIX), GetItem(eDALIInterfaceType.WIRELESS_THREAD) }));
		}

		public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
		{
			return (true);
		}
	}
}
