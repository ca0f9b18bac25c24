using System;
using Migrant.BitsConverter.Converters;

namespace Migrant
{
    // SKELETON (issue 10 replaces it)
    public class BusinessDataAccessor
    {
        public BusinessDataAccessor(int startAddress, int endAddress, IObject2BitsConvert arrayConverter, string name)
        {
        }

        public void Ready4Write(IDownloadRaiser raiser, Array target)
        {
            throw new NotImplementedException();
        }

        public int DataLength { get { throw new NotImplementedException(); } }

        public void Write(SerialPortAccessor port, IDownloadRaiser raiser, Accessor accessor, IDownloadSwitch downloadSwitch)
        {
            throw new NotImplementedException();
        }
    }
}
