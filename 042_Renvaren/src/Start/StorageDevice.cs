/*
 * Builds the list of storage roots a caller may use: the extern folder on the flash disk, created
 * if absent, then each USB hard disk path whose directory exists at call time. GetDeviceList runs
 * the per-device checks in a fixed order, so the list keeps that order and holds one to five
 * entries.
 */
using System.Collections.Generic;
using System.IO;

namespace Start
{
    public static class StorageDevice
    {
    	   
	    	const string EXTERN = @"\FlashDisk\Extern";
	    	const string HARD_DISK = @"\USB HD";
	    	const string HARD_DISK2 = @"\USB HD2";
	    	const string HARD_DISK3 = @"\USB HD3";
	    	const string HARD_DISK4 = @"\USB HD4";

        public static List<string> GetDeviceList()
        {
        	// A capacity of ten is more than the five possible entries, so adding never makes the
        	// list grow.
        	List<string> lis = new List<string>(10);
					
					if(EnableExternDir())
						lis.Add(EXTERN);
					
					if(EnableHardDisk())
						lis.Add(HARD_DISK);
					
					if(EnableHardDisk2())
						lis.Add(HARD_DISK2);
					
					if(EnableHardDisk3())
						lis.Add(HARD_DISK3);
					
					if(EnableHardDisk4())
						lis.Add(HARD_DISK4);
					
					return lis;
        }
					
        public static bool EnableExternDir()
        {
						// Returns true whether the folder already existed or was just created, so
						// the extern path heads every list.
						if(new DirectoryInfo(EXTERN).Exists == false)
							FileSystemManager.CreateDirectory(EXTERN);
		
						return true;
        }
        
        static bool EnableHardDisk()
        {
						if(new DirectoryInfo(HARD_DISK).Exists == false)
							return false;

						return true;
        }
        
        static bool EnableHardDisk2()
        {
						if(new DirectoryInfo(HARD_DISK2).Exists == false)
							return false;

						return true;
        }
        
        
        static bool EnableHardDisk3()
        {
						if(new DirectoryInfo(HARD_DISK3).Exists == false)
							return false;

						return true;
        }
        
        
        static bool EnableHardDisk4()
        {
						if(new DirectoryInfo(HARD_DISK4).Exists == false)
							return false;

						return true;
        }
        

    }
}
