/*
 * Stores values under a string token in the application's isolated-storage settings and saves them
 * after each write, so a value can be read back later by the same token; Restore gives the type's
 * default when the token is absent.
 */
using System.IO.IsolatedStorage;

#pragma warning disable 1591

namespace GARRIRO.Interne.Core.Tombstoning
{
	public class StockagePersistant : IStockage
	{
		public bool Backup(string token, object value)
		{
			// A null value is refused and nothing is stored; the false result tells the caller so.
			if (value == null)
			{
				return false;
			}

			IsolatedStorageSettings oApplicationSetting = IsolatedStorageSettings.ApplicationSettings;
			if (oApplicationSetting.Contains(token))
			{
				oApplicationSetting[token] = value;
			}
			else
			{
				oApplicationSetting.Add(token, value);
			}
			// Saving here persists the settings at each backup.
			oApplicationSetting.Save();
			return true;
		}

		public T Restore<T>(string token)
		{
			IsolatedStorageSettings oApplicationSetting = IsolatedStorageSettings.ApplicationSettings;
			if (!oApplicationSetting.Contains(token))
			{
				return default(T);
			}
			
			// If the stored object is not a T, this cast throws InvalidCastException.
			return (T)oApplicationSetting[token];
		}
	}
}
