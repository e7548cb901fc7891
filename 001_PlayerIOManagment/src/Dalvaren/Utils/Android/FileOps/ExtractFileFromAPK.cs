/*
 * Copies a file packed in the app package into memory, and optionally onto device storage, using a
 * Unity web request run as a coroutine on a hidden persistent host object. Each public Extract or
 * ExtractAndWrite call checks the shared isLoading flag, starts one coroutine and returns at once.
 * The coroutine waits frame by frame until the read finishes, then hands the bytes to a callback
 * or static event and, for the write variants, saves them with File.WriteAllBytes. Only one
 * extraction may run at a time, because every call shares the one isLoading flag on the host.
 */
using UnityEngine;
using System;
using System.Collections;
using System.IO;

namespace Dalvaren.Utils.Android.FileOps
{
    /// <summary>
    /// Component that hosts the extraction coroutines and holds the single busy flag they share.
    /// </summary>
    public class EFInstance : MonoBehaviour
    {
        /// <summary>
        /// Set when a read starts and cleared when the bytes arrive; the static isLoading property
        /// reads it.
        /// </summary>
        public bool isLoading = false;

        private void Awake()
        {
            // Keeps the host alive across scene loads, so a running extraction is not cut off by a
            // scene change.
            DontDestroyOnLoad(this);
        }
    }

    public class ExtractFileFromAPK
    {
        /// <summary>
        /// Created lazily by Instance, so the first extract call also creates the host object.
        /// </summary>
        private static EFInstance _instance;

        /// <summary>
        /// Raised only by the overloads that take no callbacks; the callback overloads call their
        /// delegates instead.
        /// </summary>
        public static event Action<byte[]> ExtractCompleted;
        public static event Action<string> FileWriteCompleted;

        public static EFInstance Instance
        {
            get
            {
                // Unity's overloaded null check also treats a destroyed host as missing, so a new
                // host is built in that case.
                if (_instance == null)
                {
                    GameObject target = new GameObject("[DalvarenUtils~ExtractFile]");
                    _instance = target.AddComponent<EFInstance>();
                }
                return _instance;
            }
        }

        public static bool isLoading
        {
            get { return Instance.isLoading; }
        }

        /// <summary>
        /// Reads only into memory; the bytes go to the static ExtractCompleted event.
        /// </summary>
        public static void Extract(string sourcePath)
        {
            if (!CheckForUnpack(sourcePath)) return;

            Instance.StartCoroutine(Unpack(sourcePath));
        }

        public static void Extract(string sourcePath, Action<byte[]> onExtractCompleted)
        {
            if (!CheckForUnpack(sourcePath)) return;

            Instance.StartCoroutine(Unpack(sourcePath, onExtractCompleted));
        }

        /// <summary>
        /// The overwrite check runs now, at call time; a file that appears before the coroutine
        /// writes is still overwritten by WriteAllBytes.
        /// </summary>
        public static void ExtractAndWrite(string sourcePath, string copyPath, bool overwrite, bool createDirectory)
        {
            if (!CheckForUnpack(sourcePath)) return;

            if (File.Exists(copyPath) && !overwrite)
            {
                Debug.LogWarning("File already exists at copy path. Set overwrite to true if you wish to overwrite the file.");
                return;
            }

            if (createDirectory)
            {
                // Needs at least one '/' in copyPath; for example "data/sub/file.bin" gives
                // "data/sub".
                string directoryPath = copyPath.Substring(0, copyPath.LastIndexOf('/'));
                Directory.CreateDirectory(directoryPath);
            }

            Instance.StartCoroutine(UnpackAndWrite(sourcePath, copyPath));
        }

        /// <summary>
        /// Reports only the finished write; the extracted bytes go to no callback or event.
        /// </summary>
        public static void ExtractAndWrite(string sourcePath, string copyPath, Action<string> onWriteCompleted, bool overwrite, bool createDirectory)
        {
            if (!CheckForUnpack(sourcePath)) return;

            if (File.Exists(copyPath) && !overwrite)
            {
                Debug.LogWarning("File already exists at copy path. Set overwrite to true if you wish to overwrite the file.");
                return;
            }

            if (createDirectory)
            {
                string directoryPath = copyPath.Substring(0, copyPath.LastIndexOf('/'));
                Directory.CreateDirectory(directoryPath);
            }

            Instance.StartCoroutine(UnpackAndWrite(sourcePath, copyPath, onWriteCompleted));
        }

        /// <summary>
        /// Reports both stages through the given callbacks rather than the static events.
        /// </summary>
        public static void ExtractAndWrite(string sourcePath, string copyPath, Action<byte[]> onExtractCompleted, Action<string> onWriteCompleted, bool overwrite, bool createDirectory)
        {
            if (!CheckForUnpack(sourcePath)) return;

            if (File.Exists(copyPath) && !overwrite)
            {
                Debug.LogWarning("File already exists at copy path. Set overwrite to true if you wish to overwrite the file.");
                return;
            }

            if (createDirectory)
            {
                string directoryPath = copyPath.Substring(0, copyPath.LastIndexOf('/'));
                Directory.CreateDirectory(directoryPath);
            }

            Instance.StartCoroutine(UnpackAndWrite(sourcePath, copyPath, onExtractCompleted, onWriteCompleted));
        }


        #region Unpack
        private static IEnumerator Unpack(string sourcePath)
        {
            Instance.isLoading = true;
            WWW reader = new WWW(sourcePath);
            Debug.Log("Attempting to unpack file");
            // Errors are logged as warnings while waiting; the loop still runs until isDone, and a
            // read that ended in an error hands on no bytes and reports no completion.
            while (!reader.isDone)
            {
                if (!string.IsNullOrEmpty(reader.error))
                {
                    Debug.LogWarning(reader.error);
                }
                // Yields one frame per check, so the wait never blocks the main thread.
                yield return 0;
            }

            byte[] fileBytes = reader.bytes;

            // The flag is cleared before any callback runs, so a handler can start the next
            // extraction.
            Instance.isLoading = false;
            if (!string.IsNullOrEmpty(reader.error)) yield break;
            if (ExtractCompleted != null) ExtractCompleted(fileBytes);
        }

        private static IEnumerator Unpack(string sourcePath, Action<byte[]> onExtractCompleted)
        {
            Instance.isLoading = true;
            WWW reader = new WWW(sourcePath);
            Debug.Log("Attempting to unpack file");
            while (!reader.isDone)
            {
                if (!string.IsNullOrEmpty(reader.error))
                {
                    Debug.LogWarning(reader.error);
                }
                yield return 0;
            }

            byte[] fileBytes = reader.bytes;

            Instance.isLoading = false;
            if (!string.IsNullOrEmpty(reader.error)) yield break;
            if (onExtractCompleted != null) onExtractCompleted(fileBytes);
        }

        /// <summary>
        /// Raises both static events: ExtractCompleted with the bytes, then FileWriteCompleted with
        /// copyPath once the write is done.
        /// </summary>
        private static IEnumerator UnpackAndWrite(string sourcePath, string copyPath)
        {
            Instance.isLoading = true;
            WWW reader = new WWW(sourcePath);
            Debug.Log("Attempting to unpack file");
            while (!reader.isDone)
            {
                if (!string.IsNullOrEmpty(reader.error))
                {
                    Debug.LogWarning(reader.error);
                }
                yield return 0;
            }

            byte[] fileBytes = reader.bytes;

            Instance.isLoading = false;
            if (!string.IsNullOrEmpty(reader.error)) yield break;
            if (ExtractCompleted != null) ExtractCompleted(fileBytes);

            Debug.Log("Writing file bytes");
            // The write is synchronous, so FileWriteCompleted fires in the same frame that the
            // bytes arrived.
            File.WriteAllBytes(copyPath, fileBytes);
            if (FileWriteCompleted != null) FileWriteCompleted(copyPath);
        }

        private static IEnumerator UnpackAndWrite(string sourcePath, string copyPath, Action<string> onWriteCompleted)
        {
            Instance.isLoading = true;
            WWW reader = new WWW(sourcePath);
            Debug.Log("Attempting to unpack file");
            while (!reader.isDone)
            {
                if (!string.IsNullOrEmpty(reader.error))
                {
                    Debug.LogWarning(reader.error);
                }
                yield return 0;
            }

            byte[] fileBytes = reader.bytes;

            Instance.isLoading = false;
            if (!string.IsNullOrEmpty(reader.error)) yield break;

            Debug.Log("Writing file bytes");
            File.WriteAllBytes(copyPath, fileBytes);
            if (onWriteCompleted != null) onWriteCompleted(copyPath);
        }

        private static IEnumerator UnpackAndWrite(string sourcePath, string copyPath, Action<byte[]> onExtractCompleted, Action<string> onWriteCompleted)
        {
            Instance.isLoading = true;
            WWW reader = new WWW(sourcePath);
            Debug.Log("Attempting to unpack file");
            while (!reader.isDone)
            {
                if (!string.IsNullOrEmpty(reader.error))
                {
                    Debug.LogWarning(reader.error);
                }
                yield return 0;
            }

            byte[] fileBytes = reader.bytes;

            Instance.isLoading = false;
            if (!string.IsNullOrEmpty(reader.error)) yield break;
            if (onExtractCompleted != null) onExtractCompleted(fileBytes);

            Debug.Log("Writing file bytes");
            File.WriteAllBytes(copyPath, fileBytes);
            if (onWriteCompleted != null) onWriteCompleted(copyPath);
        }
        #endregion

        #region Validation
        /// <summary>
        /// Returns false and logs a warning while an extraction is running; sourcePath itself is
        /// not checked.
        /// </summary>
        private static bool CheckForUnpack(string sourcePath)
        {
            bool success = true;

            if (Instance.isLoading)
            {
                Debug.LogWarning("Please wait until previous file is extracted");
                success = false;
            }

            return success;
        }
        #endregion
    }
}
