/*
 * Declares the open, close, write and read operations that every instrument transport supports, as
 * raw bytes or as text.
 */
namespace LanveTra
{
    public interface ICommunication
    {
        void Open();
        void Close();

        void WriteBytes(byte[] data);
        void WriteBytes(byte[] data, int offset, int length);

        void WriteString(string data);
        string ReadString();

        byte[] ReadBytes();
    }

}
