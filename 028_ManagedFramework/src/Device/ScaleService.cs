/*
 * Registers a scale device service named "Bilancia" through Start. Its alias list comes directly
 * from CbWeightViewer.Scale.GetScaleList rather than from configured components.
 */
namespace ManagedFramework.Device
{
	internal class ScaleService: ADeviceService
	{
		static ScaleService()
		{
			_instance = new ScaleService();
			pSyncObject = new object();
		}
		private ScaleService()
		{
			
		}
		private static ScaleService _instance;
		private static object pSyncObject;

        public static ScaleService Instance
        {
			get
			{
                ScaleService obj;
				lock(pSyncObject)
				{
					obj = _instance;
				}
				return obj;
			}
		}

		public override string Name =>
            "Bilancia";

        public override System.Collections.Generic.List<string> GetLocalAliasList()
        {
            return CbWeightViewer.Scale.GetScaleList();
        }

		public void Start()
		{
			DeviceServiceManager.Instance.AddService(_instance);
		}
	}
}
