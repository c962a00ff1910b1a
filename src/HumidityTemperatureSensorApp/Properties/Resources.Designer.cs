namespace HumidityTemperatureSensorApp.Properties
{
    /// <summary>
    /// Строго типизированный доступ к ресурсам Properties/Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("HumidityTemperatureSensorApp.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap xlsx1616 => (System.Drawing.Bitmap)ResourceManager.GetObject("xlsx1616");
    }
}
