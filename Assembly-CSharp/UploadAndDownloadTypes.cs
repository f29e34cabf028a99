/*
 * Declares the delegate types behind the component's events and the Data struct that holds a
 * finished download's URL, bytes, text and texture.
 */
using UnityEngine;

public partial class UploadAndDownload : MonoBehaviour
{
    public delegate void ErrorInDownload(string err);
    public delegate void Progress(float progress);
    public delegate void Saved(string path);
    public struct Data
    {
        public string text;
        public Texture2D texture;
        public byte[] bytes;
        public string url;
    }
    public delegate void Complete(Data data);
    public delegate void UploadComplete(string msg);
}
