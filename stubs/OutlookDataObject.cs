// Replacement for iwantedue.Windows.Forms.OutlookDataObject, the helper that under Windows reads the attachments
// dragged from Outlook through OLE, which is not here. It parses the names from the FILEGROUPDESCRIPTORW stream of
// the wrapped data; with no OLE to hand out a file's contents by index, file i's contents are the MemoryStream
// that the wrapped data holds under the format "FileContents" + i.
using System.IO;
using System.Text;

namespace iwantedue.Windows.Forms
{
    public class OutlookDataObject
    {
        private readonly System.Windows.Forms.IDataObject data;

        public OutlookDataObject(System.Windows.Forms.IDataObject data)
        {
            this.data = data;
        }

        public object GetData(string format)
        {
            var descriptor = (Stream)data.GetData("FileGroupDescriptorW");
            descriptor.Position = 0;
            var reader = new BinaryReader(descriptor);
            var names = new string[reader.ReadUInt32()];
            for (var i = 0; i < names.Length; i++)
                names[i] = Encoding.Unicode.GetString(reader.ReadBytes(592), 72, 520).Split('\0')[0];
            if (format != "FileContents")
                return names;
            var streams = new MemoryStream[names.Length];
            for (var i = 0; i < names.Length; i++)
                streams[i] = (MemoryStream)data.GetData("FileContents" + i);
            return streams;
        }
    }
}
