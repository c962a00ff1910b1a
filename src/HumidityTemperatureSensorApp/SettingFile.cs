using Newtonsoft.Json;

namespace HumidityTemperatureSensorApp
{
    /// <summary>
    /// Файл настроек программы {имя программы}.config.json в рабочей папке.
    /// Если файла нет, действуют значения по умолчанию.
    /// </summary>
    public class SettingFile
    {
        public class Info
        {
            public int metrology = 0;
            public List<string> hostNameList = new List<string>();
            public int active = 0;
            public string updHostName = "https://firmware.example/";
            public string coldChainHostName = "https://api.coldchain.example/v3/cold-chain/";

            /// <summary>
            /// Адрес выбранного в меню "Сервер" хоста.
            /// </summary>
            [JsonIgnore]
            public string hostName => hostNameList.ElementAtOrDefault(active);
        }

        public Info info = new Info();
        private string path;

        public void Load(string path)
        {
            this.path = path;
            if (File.Exists(path))
                info = JsonConvert.DeserializeObject<Info>(File.ReadAllText(path)) ?? new Info();
        }

        public void Save()
        {
            File.WriteAllText(path, JsonConvert.SerializeObject(info, Formatting.Indented));
        }
    }
}
