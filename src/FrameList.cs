/*
 * Holds every captured frame in capture order, and addFrame gives each frame its list position as
 * its index. Upload code picks frames by status with the getNext methods, which return the match
 * with the lowest position or null. Frames are released with removeFrameAtIndex, which leaves a
 * null slot so that later positions do not shift.
 */
using System;
using System.Collections.Generic;

namespace RecordIt
{
    class FrameList
    {
        public List<Frame> frames = new List<Frame>();
        /// <summary>
        /// Copied into each frame created afterward, so it has to be set before the first addFrame.
        /// </summary>
        public string sessionId = "";

        public void addFrame(byte[] binaryImageData, string msg)
        {
            int frameIndex = frames.Count;
            Console.WriteLine(">>>> framelist addframe - " + msg + ": " + frameIndex);

            frames.Add(new Frame(frameIndex, binaryImageData, sessionId));
        }

        public Frame getNext()
        {
            Frame foundFrame = frames.Find(currentFrame => currentFrame != null && (currentFrame.status == "queued"));
            return foundFrame;
        }

        public Frame getNextAny()
        {
            // Also returns frames marked "waiting", unlike stillHaveQueuedFramesLeftAny, which
            // counts only "queued" and "failed".
            Frame foundFrame = frames.Find(currentFrame => currentFrame != null && (currentFrame.status == "queued" || currentFrame.status == "failed" || currentFrame.status == "waiting"));
            return foundFrame;
        }

        public Frame getNextRest()
        {
            Frame foundFrame = frames.Find(currentFrame => currentFrame != null && (currentFrame.status == "failed"));
            return foundFrame;
        }

        public void removeFrameAtIndex(int index)
        {
            Frame frame = frames[index];
            try
            {
                if (frame != null)
                {
                    frame.frameBinaryData.Dispose();       
                }
            } catch (ObjectDisposedException e)
            {
                Console.WriteLine("Disposed frame: {0}", index, e.Message.ToString());
            }
            // The slot is nulled rather than removed, so frames.Count keeps counting released
            // frames; an index outside the list throws ArgumentOutOfRangeException.
            frames[index] = null;
        }

        public int getCompletedPercentage()
        {
            // Integer percentage truncated toward zero: 37 sent of 120 captured gives 3700 / 120 =
            // 30; zero captured images throws DivideByZeroException.
            return (AppData.imagesSentTotal * 100) / (AppData.imagesCapturedTotal);
        }

        public bool stillHaveQueuedFramesLeftAny()
        {
            List<Frame> foundFrames = frames.FindAll(currentFrame => currentFrame != null && (currentFrame.status == "queued" || currentFrame.status == "failed"));
            return foundFrames.Count > 0;
        }

        public bool stillHaveQueuedFramesLeftRest()
        {
            List<Frame> foundFrames = frames.FindAll(currentFrame => currentFrame != null && ( currentFrame.status == "failed"));
            return foundFrames.Count > 0;
        }
    }
}
