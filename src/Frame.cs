/*
 * Wraps one captured JPEG frame in a self-delimited binary record for upload: a marker byte, a
 * JSON header, a second marker, the image bytes, then two closing markers. The whole record is
 * built once in the constructor into frameBinaryData. The status field and the two retry counters
 * are only stored here; the sender updates them through the small setters.
 */
using System.IO;
using System.Web.Script.Serialization;
using System.Text;

namespace RecordIt
{
  class Frame
  {
    public int index;

    public byte[] imageBinaryData;

    public string status = "queued"; //queued,sent,complete
    public string sessionId = "";

    //aux variables
    public int socketRetries;
    public int restRetries;

    public string header = "";

    public int contentLength;

    public MemoryStream frameBinaryData = new MemoryStream();

    private BinaryWriter binaryWriter;

    /// <summary>
    /// Represents a captured Frame ready to be sent to the upload server
    /// </summary>
    /// <param name="indexInList">Frame id in the sequence</param>
    /// <param name="binaryImageData">The .jpg image in bytes</param>
    public Frame(int indexInList, byte[] binaryImageData, string sessionId)
    {
      int byteLength = binaryImageData.Length;
      // Counts only the image bytes, not the header or the marker bytes around them.
      contentLength = byteLength;
      imageBinaryData=binaryImageData;
      index = indexInList;
      this.sessionId = sessionId;

      // Placeit requests use the frame rate from the request; every other frame writes a fixed 4
      // into the header.
      int fpsToUse;
      if (AppData.appMode == "placeit") {
        fpsToUse = AppData.uriParamsFps;
      } else {
        fpsToUse = 4;
      }
      if (AppData.appMode=="placeit") {
        // index is zero-based but the header counts from one, so the frame built with index 0 is
        // sent as "index" : 1.
        header = "{\"contentLength\" : " + byteLength + ", \"isDiff\" : \"true\", \"version\" : \"2\", \"contentType\" : \"image/jpeg\", \"fps\" : \"" + fpsToUse + "\", \"callback\" : \"" + AppData.callbackUrl + "\", \"encode\" : \"" + AppData.encode + "\", \"quality\" : \"" + AppData.quality + "\", \"sessionID\" : \"" + sessionId + "\", \"index\" : " + (index + 1) + "}";
      } else {
        header = "{\"contentLength\" : " + byteLength + ", \"isDiff\" : \"true\", \"version\" : \"2\", \"contentType\" : \"image/jpeg\", \"fps\" : \"" + fpsToUse + "\", \"sessionID\" : \"" + sessionId + "\", \"index\" : " + (index + 1) + "}";
      }

      binaryWriter = new BinaryWriter(frameBinaryData);
      // Each piece is turned into ASCII bytes first, so Write(byte[]) emits the raw bytes without
      // the length prefix BinaryWriter adds when writing a string.
      binaryWriter.Write(Encoding.ASCII.GetBytes("\x01"));
      binaryWriter.Write(Encoding.ASCII.GetBytes(header));
      binaryWriter.Write(Encoding.ASCII.GetBytes("\x02"));
      binaryWriter.Write(imageBinaryData);
      binaryWriter.Write(Encoding.ASCII.GetBytes("\x03"));
      binaryWriter.Write(Encoding.ASCII.GetBytes("\x1C"));

    }


    public void setStatusTo(string sentStatus)
    {
      status = sentStatus;
    }

    public void increaseRestRetry()
    {
      restRetries++;
    }

    public void increaseSocketRetry()
    {
      socketRetries++;
    }

  }
}
