/*
 * Keeps one lazily created pair of native queue handles for each scale character. The indexer adds
 * a new atom under a lock the first time a character is requested, so every caller using the same
 * character shares one atom. That atom asks the native library for its command queue handle and
 * its response queue handle only when each property is first read.
 */
using System.Collections.Generic;

namespace CbScaleCommunication
{
	//
	// this class is only for contain information about native libraries
	// merge this with LocalComunication will need large restruction on inheritance model
	//
	class CommunicationElements
	{
		/// <summary>
		/// Keyed by scale character. Entries are only ever added, so each handle pair stays for the
		/// lifetime of this collection.
		/// </summary>
		Dictionary<char, CommunicationAtom> pElements = new Dictionary<char, CommunicationAtom>();

		object pObject = new object();

		public CommunicationElements()
		{
		}

		public CommunicationAtom this[char instance]
		{
			get
			{
				lock (pObject)
				{
					if (!pElements.ContainsKey(instance))
					{
						pElements.Add(instance, new CommunicationAtom(instance));
					}
					return pElements[instance];
				}
			}
		}
	}

	class CommunicationAtom
	{
		int pCMDqueue;
		int pRSPqueue;
		char pInstance;

		object pLockObject;

		public CommunicationAtom(char instance)
		{
			// -1 means the handle is not created yet. The getters replace it with the native
			// result on first read, and a native result of -1 makes the next read call the native
			// library again.
			pCMDqueue = -1;
			pRSPqueue = -1;
			pInstance = instance;

			pLockObject = new object();
		}

		public int CMDqueue
		{
			get
			{
				if (pCMDqueue == -1)
				{
					pCMDqueue = CreateCommandQueue(pInstance);
				}
				return pCMDqueue;
			}
		}

		public int RSPqueue
		{
			get
			{
				if (pRSPqueue == -1)
				{
					pRSPqueue = CreateResponseQueue(pInstance);
				}
				return pRSPqueue;
			}
		}

		public object LockObject
		{
			get { return pLockObject; }
		}

		[System.Runtime.InteropServices.DllImport("NativeCore.dll", EntryPoint = "CreateCommandQueue")]
		static extern int CreateCommandQueue(char instance);

		[System.Runtime.InteropServices.DllImport("NativeCore.dll", EntryPoint = "CreateResponseQueue")]
		static extern int CreateResponseQueue(char instance);
	}
}
