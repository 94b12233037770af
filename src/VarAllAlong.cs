/*
 * Holds the game state shared across scenes and writes a chosen subset of it to a binary save file
 * in the app's persistent data folder. Save copies the fields into a private container and
 * serializes it, and Load reads that container back through a binder that limits which types the
 * stream may name. Resume fields are restored only when the saved flag says a resume is available.
 * Other scripts, such as the win screen, find this component and read or update its fields before
 * calling Save.
 */
using UnityEngine;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

public class VarAllAlong : MonoBehaviour {

    public int CurrentLevel = 0;
    public int CurrentDifficulty = 0;
    public int WinMoves = 0;

    public bool option1 = false;
    public bool option2 = false;

    public bool IsUploading = false;
    public bool sound = false;

    public int scorePts = 0;

    /// <summary>
    /// Indexed by level minus one; only the first level starts unlocked.
    /// </summary>
    public bool[] levelOpened = new bool[16] { true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false };

    /// <summary>
    /// Each entry keeps the best star count per difficulty for one level, indexed by level minus
    /// one.
    /// </summary>
    public intArray[] StarLevel = new intArray[16];

    public string PlayerCodeForNet = string.Empty;
    public string PlayerName = "Player";

    [HideInInspector]
    public int version_build;

    [System.Serializable]
    public class intArray
    {
        /// <summary>
        /// One slot per difficulty; the win screen writes slot diff - 3, so difficulties 3 to 6 map
        /// to slots 0 to 3.
        /// </summary>
        public byte[] Difficulty = new byte[4];
    }

    [System.Serializable]
    private class ExternalDataContainer
    {
        public bool sound;
        public int scorePts;
        public bool[] levelOpened = new bool[16];
        public intArray[] StarLevel = new intArray[16];
        public string PlayerCodeForNet;
        public string PlayerName;
        public bool IsResumeAvailable;
        public int ResumeLevel;
        public int ResumeDifficulty;
        public sbyte[] ResumeCurrentNum = new sbyte[25];
        public int ResumeMoves;
        public string PicPuzzle_Master;
    }

    private sealed class SaveDataBinder : SerializationBinder
    {
        /// <summary>
        /// Rejects any type in the stream that is not the container, intArray, a primitive or a
        /// string, so Deserialize throws instead of building anything else.
        /// </summary>
        public override System.Type BindToType(string assemblyName, string typeName)
        {
            System.Type type = System.Type.GetType(typeName + ", " + assemblyName, false);
            System.Type element = type;
            // Strips every array rank, so bool[] or intArray[] is checked by its element type.
            while (element != null && element.IsArray)
            {
                element = element.GetElementType();
            }
            if (element != null && (element == typeof(ExternalDataContainer) || element == typeof(intArray) || element.IsPrimitive || element == typeof(string)))
            {
                return type;
            }
            // Also reached when the name cannot be resolved, because GetType with false returns
            // null.
            throw new SerializationException("Unexpected type in save file: " + typeName);
        }
    }

    public bool IsResumeAvailable = false;
    public int ResumeLevel;
    public int ResumeDifficulty;
    public sbyte[] ResumeCurrentNum = new sbyte[36];
    public int ResumeMoves;
    public bool IsResumeCalled = false;


    public string PicPuzzle_Master;

    public AudioSource mainAudio;


    // Use this for initialization
    public void Start()
    {
        mainAudio.Play();
        // Parsed with the invariant culture so that the dot is always read as the decimal
        // separator.
        version_build = Mathf.RoundToInt(float.Parse(Application.version, System.Globalization.CultureInfo.InvariantCulture) * 100);
    }


    public void Save()
    {
        BinaryFormatter bf = new BinaryFormatter();
        FileStream fs = File.Create(Application.persistentDataPath + "/gameinfo100.dat");

        ExternalDataContainer edc = new ExternalDataContainer();

        edc.sound = sound;
        edc.scorePts = scorePts;
        // The arrays are assigned by reference, so the current contents are what gets serialized.
        edc.levelOpened = levelOpened;
        edc.StarLevel = StarLevel;
        edc.PlayerCodeForNet = PlayerCodeForNet;
        edc.PlayerName = PlayerName;

        edc.IsResumeAvailable = IsResumeAvailable;
        edc.ResumeLevel = ResumeLevel;
        edc.ResumeDifficulty = ResumeDifficulty;
        edc.ResumeCurrentNum = ResumeCurrentNum;
        edc.ResumeMoves = ResumeMoves;

        edc.PicPuzzle_Master = PicPuzzle_Master;


        bf.Serialize(fs, edc);
        fs.Close();
    }


    public void Load()
    {
        if (File.Exists(Application.persistentDataPath + "/gameinfo100.dat"))
        {
            BinaryFormatter bf = new BinaryFormatter();
            // The binder must be set before Deserialize runs for its type check to apply.
            bf.Binder = new SaveDataBinder();
            using FileStream fs = File.Open(Application.persistentDataPath + "/gameinfo100.dat", FileMode.Open);
            ExternalDataContainer edc = (ExternalDataContainer)bf.Deserialize(fs);
            fs.Close();

            
            sound = edc.sound;
            scorePts = edc.scorePts;
            // The loaded arrays replace the in-memory ones, so their length comes from the file.
            levelOpened = edc.levelOpened;
            StarLevel = edc.StarLevel;
            PlayerCodeForNet = edc.PlayerCodeForNet;
            PlayerName = edc.PlayerName;

            IsResumeAvailable = edc.IsResumeAvailable;
            // When no resume is stored, the current resume values stay as they were.
            if (IsResumeAvailable)
            {
                ResumeLevel = edc.ResumeLevel;
                ResumeDifficulty = edc.ResumeDifficulty;
                ResumeCurrentNum = edc.ResumeCurrentNum;
                ResumeMoves = edc.ResumeMoves;
            }

            PicPuzzle_Master = edc.PicPuzzle_Master;

        }
    }
}
