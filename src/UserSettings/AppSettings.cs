using System.Configuration;

namespace UserSettings
{
    /// <summary>
    /// The user's settings. Times are minutes, descanso_largo is a count of breaks (0: no long
    /// breaks). Save() writes them to the user's configuration file.
    /// </summary>
    sealed class AppSettings : ApplicationSettingsBase
    {
        public static AppSettings Default { get; } = (AppSettings)Synchronized(new AppSettings());

        [UserScopedSetting, DefaultSettingValue("50")]
        public int tiempo_de_trabajo { get { return (int)this["tiempo_de_trabajo"]; } set { this["tiempo_de_trabajo"] = value; } }

        [UserScopedSetting, DefaultSettingValue("5")]
        public int tiempo_de_descanso { get { return (int)this["tiempo_de_descanso"]; } set { this["tiempo_de_descanso"] = value; } }

        [UserScopedSetting, DefaultSettingValue("3")]
        public int descanso_largo { get { return (int)this["descanso_largo"]; } set { this["descanso_largo"] = value; } }

        [UserScopedSetting, DefaultSettingValue("15")]
        public int tiempo_descanso_largo { get { return (int)this["tiempo_descanso_largo"]; } set { this["tiempo_descanso_largo"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool permitir_cancelar { get { return (bool)this["permitir_cancelar"]; } set { this["permitir_cancelar"] = value; } }

        [UserScopedSetting, DefaultSettingValue("1")]
        public int permitir_aplazar { get { return (int)this["permitir_aplazar"]; } set { this["permitir_aplazar"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool avisar_antes { get { return (bool)this["avisar_antes"]; } set { this["avisar_antes"] = value; } }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int reproductor { get { return (int)this["reproductor"]; } set { this["reproductor"] = value; } }

        [UserScopedSetting, DefaultSettingValue("1")]
        public int tipo_reproduccion { get { return (int)this["tipo_reproduccion"]; } set { this["tipo_reproduccion"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string archivo_lista { get { return (string)this["archivo_lista"]; } set { this["archivo_lista"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool aleatorio { get { return (bool)this["aleatorio"]; } set { this["aleatorio"] = value; } }

        [UserScopedSetting, DefaultSettingValue("50")]
        public int volumen { get { return (int)this["volumen"]; } set { this["volumen"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool iniciar { get { return (bool)this["iniciar"]; } set { this["iniciar"] = value; } }
    }
}
