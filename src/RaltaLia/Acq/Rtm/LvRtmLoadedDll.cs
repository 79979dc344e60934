/*
 * Records a DLL the controller placed on the board: the generated file name and the ID returned by
 * the load call. Disconnect uses both to unload and remove it.
 */
namespace RaltaLia.Acq.Rtm
{
    public class LVRtmLoadedDll
    {
        private string mName;
        private uint mId;

        /// <summary>
        /// LoadProgram uses this constructor and sets Name before upload and ID after loading.
        /// </summary>
        public LVRtmLoadedDll() 
        {
            mName = "";
            mId = 0;
        }

        public LVRtmLoadedDll(string aName) 
        {
            mName = aName;
            mId = 0;
        }

        public LVRtmLoadedDll(string aName, uint aId) 
        {
            mName = aName;
            mId = aId;
        }
        
        public string Name
        {
            get
            {
                return mName;
            }
            set
            {
                mName = value;
            }
        }
        
        public uint ID
        {
            get
            {
                return mId;
            }
            set
            {
                mId = value;
            }
        }
    }
}
