/*
 * Exposes stored app settings as typed static properties over Xamarin.Essentials Preferences. Each
 * getter reads its key from storage on every call, returning the default when nothing has been
 * stored, and each setter writes the value straight back, so values persist across app restarts.
 * Until set, sync and SSL are false, the database is -1, and the strings are empty.
 */
using Xamarin.Essentials;

namespace migapp.Helpers
{
	public static class Settings
    {
		/// <summary>
		/// These key strings identify the stored values, so renaming one makes the previously saved
		/// value unreachable.
		/// </summary>
		const string Syncro = "sync";
		static readonly bool SyncroDef = false;

		const string GDatabase = "database";
        static readonly int GDatabaseDef = -1;

		const string GUsername = "username";
		static readonly string GUsernameDef = "";

		const string GPassword = "password";
        static readonly string GPasswordDef = "";

		const string GService = "service";
        static readonly string GServiceDef = "";

		const string GSSL = "ssl";
        static readonly bool GSSLDef = false;

		public static bool IsSyncro
		{
			get => Preferences.Get(Syncro, SyncroDef);
			set => Preferences.Set(Syncro, value);
		}

		public static int Database
		{
			get => Preferences.Get(GDatabase, GDatabaseDef);
			set => Preferences.Set(GDatabase, value);
		}

		public static string Username
		{
			get => Preferences.Get(GUsername, GUsernameDef);
			set => Preferences.Set(GUsername, value);
		}

		public static string Password
		{
			get => Preferences.Get(GPassword, GPasswordDef);
			set => Preferences.Set(GPassword, value);
		}

		public static string Service
		{
			get => Preferences.Get(GService, GServiceDef);
			set => Preferences.Set(GService, value);
		}

		public static bool SSL
		{
			get => Preferences.Get(GSSL, GSSLDef);
			set => Preferences.Set(GSSL, value);
		}
	}
}
