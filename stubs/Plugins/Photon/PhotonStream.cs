// Stand-in for Photon PUN classic: PhotonStream, the values a view writes for its copies, read back in the same order.
using System.Collections.Generic;

public class PhotonStream
{
    private readonly Queue<object> data = new Queue<object>();

    internal PhotonStream(bool write)
    {
        isWriting = write;
    }

    public bool isWriting { get; private set; }

    public void SendNext(object obj)
    {
        data.Enqueue(obj);
    }

    public object ReceiveNext()
    {
        return data.Dequeue();
    }
}
