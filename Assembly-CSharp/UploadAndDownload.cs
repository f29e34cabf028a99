/*
 * Runs one WWW transfer at a time, either a download or a form upload, and checks on it every
 * frame in Update. Download, UploadFile and UploadBytes each refuse to start while either busy
 * flag is set and report this through the error event. Otherwise they drop any previous request
 * through Dispose, start a new one and set the matching flag. Update reports progress while the
 * request runs, then clears the flag and raises the error, download-complete or upload-complete
 * event. A finished download is copied into the Data struct and, if requested, written to disk by
 * SaveToDisk.
 */
using UnityEngine;
using System;
using System.IO;

public partial class UploadAndDownload : MonoBehaviour
{
    public string defaultDownloadDir = "Easy Downloader";

    /// <summary>
    /// Each event forwards add and remove to a public static delegate field, so handlers are shared
    /// by every instance and those fields can also be invoked or reassigned directly.
    /// </summary>
    public static event ErrorInDownload onError{
        add { onErrorInvoker += value; }
        remove { onErrorInvoker -= value; }
    }
    public static event Saved onSaved {
        add { onSavedInvoker += value; }
        remove { onSavedInvoker -= value; }
    }
    public static event Progress onProgress {
        add { onProgressInvoker += value; }
        remove { onProgressInvoker -= value; }
    }
    public static event Progress onUploadProgress{
        add { onUploadProgressInvoker += value; }
        remove { onUploadProgressInvoker -= value; }
    }
    public static event Complete onDownloadComplete {
        add { onDownloadCompleteInvoker += value; }
        remove { onDownloadCompleteInvoker -= value; }
    }
    public static event UploadComplete onUploadComplete{
        add { onUploadCompleteInvoker += value; }
        remove { onUploadCompleteInvoker -= value; }
    }
    public static ErrorInDownload onErrorInvoker;
    public static Saved onSavedInvoker;
    public static Progress onProgressInvoker;
    public static Progress onUploadProgressInvoker;
    public static Complete onDownloadCompleteInvoker;
    public static UploadComplete onUploadCompleteInvoker;

    /// <summary>
    /// An empty or whitespace value makes SaveToDisk fill this with a default directory on the
    /// first save.
    /// </summary>
    private string path = string.Empty;
    private Data data;
    private bool isDownloading;
    private bool isUploading;
    /// <summary>
    /// Null before the first transfer and again after Stop.
    /// </summary>
    private WWW www;
    /// <summary>
    /// Cleared once a completed download has been handled, so a later download does not inherit the
    /// previous auto-save choice.
    /// </summary>
    private bool willSave;

    public Data DownloadedData {
        get{ 
            return data; 
        }
    }
    public bool IsDownloading {
        get {
            return isDownloading;
        }
    }
    public bool IsUploading {
        get {
            return isUploading;
        }
    }
    public string downloadDirectory {
        get {
            return path;
        }
        set {
            path = value;
        }
    }
    private void Update()
    {
        // When neither flag is set, www may be null, so this early return guards every access
        // below.
        if(!isDownloading && !isUploading)
            return;
        // While the request runs, only the progress event that matches the active flag fires.
        if(!www.isDone){
            if(isDownloading && onProgressInvoker != null)
                onProgressInvoker(www.progress);
            else if(isUploading && onUploadProgressInvoker != null)
                onUploadProgressInvoker(www.uploadProgress);
        }else{
            // A non-empty error string takes the error path for both downloads and uploads, so no
            // completion event fires.
            if(!string.IsNullOrEmpty(www.error)){
                // The transfer is over, so the component is free for the next one.
                isDownloading = false;
                isUploading = false;
                if(onErrorInvoker != null)
                    onErrorInvoker(www.error);
            }else{
                if(isDownloading){
                    isDownloading = false;

					#region Convert data
					// Each conversion is tried separately, so a response that is not text or not
					// an image still fills the other fields, and a failed one leaves text or
					// texture null.
					try{data.url = www.url; data.bytes = www.bytes;}
                    catch{}
                    try{data.text = www.text;}
                    catch{data.text = null;}
                    try{
						// The 8x8 texture only serves as the target that LoadImageIntoTexture
						// fills with the downloaded image.
						data.texture = new Texture2D(8, 8, TextureFormat.PVRTC_RGBA4, false);
                        www.LoadImageIntoTexture(data.texture);
                    }catch{data.texture = null;}
					#endregion

                    // Completion handlers run before the save, so onSaved always follows
                    // onDownloadComplete.
                    if (onDownloadCompleteInvoker != null)
                        onDownloadCompleteInvoker(data);

                    // The saved name is the last URL segment, unescaped; for example,
                    // ".../my%20pic.png" is saved as "my pic.png".
                    if(willSave) SaveToDisk(www.bytes, WWW.UnEscapeURL(Path.GetFileName(www.url)));
                    willSave = false;
                }else{
                    isUploading = false;

                    // The upload result passed on is the server's response text.
                    if(onUploadCompleteInvoker != null)
                        onUploadCompleteInvoker(www.text);
                }
            }
        }
    }

    public void Download(string url, bool isAutoSave, bool fromDisk) {
        if(isDownloading)    
        {
            if(onErrorInvoker != null) onErrorInvoker("Another downloading is in progress.");
            return;
        }
        if(isUploading)
        {
            if(onErrorInvoker != null) onErrorInvoker("Another uploading is in progress.");
            return;
        }
            
        string newUrl = url;
        if (fromDisk)
        {
            if(!url.Contains("file://"))
                newUrl = "file://" + url;
        }
        newUrl = newUrl.Replace(" ", "%20");
        if(www != null)
            Dispose();
		// Constructing the WWW starts the request, and Update polls it from then on.
		www = new WWW(newUrl);

        willSave = isAutoSave;
        isDownloading = true;
    }

    /// <summary>
    /// Private because the busy checks live in UploadFile and UploadBytes, which must be called
    /// instead.
    /// </summary>
    private void Upload(string url, string folderPath, string fileName, byte[] bytes)
    {

		#region Convert url string to upload url string
		string resultUrl = url;
        resultUrl = resultUrl.Replace(" ", "%20");
        Debug.Log("Target Url : "+resultUrl);
		#endregion

        if(www != null)
            Dispose();
			
		// The form sends folderPath as "path", the current frame count as "frameCount", and the
		// bytes as the "file" field under fileName.
		WWWForm form = new WWWForm();
		form.AddField("path", folderPath);
		form.AddField("frameCount", Time.frameCount.ToString());
        form.AddBinaryData("file", bytes, fileName);
       
		www = new WWW(resultUrl, form);

		isUploading = true;
    }

    public void UploadFile(string webUrl, string folderPath, string filePath)
    {
        if(isDownloading)    
        {
            if(onErrorInvoker != null) onErrorInvoker("Another downloading is in progress.");
            return;
        }
        if(isUploading)
        {
            if(onErrorInvoker != null) onErrorInvoker("Another uploading is in progress.");
            return;
        }
           
        string tempFileName = Path.GetFileName(filePath);

        try
        {
            // A read failure, such as a missing file, is reported through onError and no upload
            // starts.
            byte[] tempBytes = File.ReadAllBytes(filePath);

            Upload(webUrl, folderPath, tempFileName, tempBytes);
        }catch(Exception e)
        {
            if (onErrorInvoker != null)
                onErrorInvoker("Error in file reading\n" + e.ToString());
        }
    }

    /// <summary>
    /// Runs the same busy checks as UploadFile, then sends the given bytes without reading any
    /// file.
    /// </summary>
    public void UploadBytes(string webUrl, string folderPath, string fileName, byte[] bytes)
    {
        if(isDownloading)    
        {
            if(onErrorInvoker != null) onErrorInvoker("Another downloading is in progress.");
            return;
        }
        if(isUploading)
        {
            if(onErrorInvoker != null) onErrorInvoker("Another uploading is in progress.");
            return;
        }   
        Upload(webUrl, folderPath, fileName, bytes);
    }

    private void SaveToDisk(byte[] bytes, string fileName)
    {
        if(string.IsNullOrEmpty(path) || path.Trim() == string.Empty)
            SetDefaultDirectoryToSave();

        try
        {
            // GetFileName strips any directory part from fileName, so the file always lands
            // directly in path.
            string fullPath = Path.Combine(path, Path.GetFileName(fileName));
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            File.WriteAllBytes(fullPath, bytes);
            if(onSavedInvoker != null)
                onSavedInvoker(fullPath);
            // On Android, the saved path is also sent as a "RefreshGallery" message to this
            // GameObject.
            if(Application.platform == RuntimePlatform.Android)
                gameObject.SendMessage("RefreshGallery", fullPath);
        }catch(Exception e)
        {
            if(onErrorInvoker != null)
                onErrorInvoker("File Not Saved. " + e.ToString());
        }
    }
    private void SetDefaultDirectoryToSave()
    {
        //Dir : /mnt/sdcard/Easy Downloader/ || Application.persistentDataPath/Easy Downloader
        path = Path.Combine(Application.persistentDataPath, defaultDownloadDir);
        //Fix memory directory for galaxy s3 ...
        if(Application.platform == RuntimePlatform.Android && Directory.Exists("/storage/sdcard0"))
            path = Path.Combine("/storage/sdcard0", defaultDownloadDir);
        if(!Directory.Exists(path)) 
            Directory.CreateDirectory(path);
    }

    //Memory Clean 
    private void Dispose() {
        // Data is a struct, so these assignments clear only this component's copy, and a Data
        // already passed to completion handlers keeps its references.
        data.bytes = null;
        data.text = null;
        data.texture = null;
        data.url = null;
        if(www != null)
            www.Dispose();
        www = null;
        isDownloading = false;
		isUploading = false;
        willSave = false;
        // This forces a full collection on every call, which includes the start of each new
        // transfer.
        GC.Collect();
    }
    /// <summary>
    /// Stopping disposes the request without raising any event, so listeners are not told about the
    /// cancellation.
    /// </summary>
    public void Stop() {
        Dispose();
    }
}
