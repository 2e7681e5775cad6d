/*
 * Holds the game's progress and settings in one object that survives level loads and is reached
 * through the static global. It persists them with BinaryFormatter to savegame.rtb under
 * Application.persistentDataPath. Awake loads the file or, when none exists, resets every field to
 * its default. Save flattens the Global, Story and Arcade values into one SaveData record, and
 * Load copies it back field by field, so both methods and the default branch must list the same
 * fields. UnlockAchievement appends new achievement numbers and saves, and a counter marks
 * interstitials ready again after five calls to addInterCounter.
 */
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using System.IO;
using UnityEngine;
using System;

public class GlobalController : MonoBehaviour {
    /// <summary>
    /// Each Awake overwrites this, so it names the most recently woken instance.
    /// </summary>
    public static GlobalController global;
    public GameObject achievementScreen;
    public Global globalVariables = new Global();
    public Story storyVariables = new Story();
    public Arcade arcadeVariables = new Arcade();
    /// <summary>
    /// Starts true. resetInterCounter clears it, and addInterCounter sets it again on the fifth
    /// call after a reset.
    /// </summary>
    public bool intersReady = true;
    /// <summary>
    /// Holds the number passed to the latest UnlockAchievement call, whether or not that number was
    /// new.
    /// </summary>
    public int a;
    public bool logedIn;

    private int interCounter;

    /// <summary>
    /// Load runs here, so saved values are in place before the Start methods of the same scene read
    /// them.
    /// </summary>
    void Awake(){
        global = this;
        DontDestroyOnLoad(gameObject);
        Load();
    }

    /// <summary>
    /// Scans the whole array and returns true if n occurs anywhere in unlocks; callers must make
    /// sure unlocks is not null.
    /// </summary>
    private bool CheckIfExist(int n){
        bool exist = false;
        for(int i = 0; i < globalVariables.unlocks.Length; i++){
            if(globalVariables.unlocks[i] == n){
                exist = true;
            }
        }
        return exist;
    }

    public void addInterCounter(){
        interCounter++;
        // Only the exact value 5 sets the flag, so calls past the fifth leave it unchanged. For
        // example, after resetInterCounter, the fifth call turns it back on.
        if(interCounter == 5){
            intersReady = true;
        }
    }

    public void resetInterCounter(){
        interCounter = 0;
        intersReady = false;
    }

    /// <summary>
    /// Appends n to unlocks only when it is absent, and shows the achievement screen only for that
    /// new entry; a duplicate changes nothing but still triggers Save. Example: unlocks [2, 5] with
    /// n = 7 becomes [2, 5, 7], while n = 5 leaves it as it is.
    /// </summary>
    public void UnlockAchievement(int n){
        a = n;
        if(globalVariables.unlocks != null){
            if(!CheckIfExist(n)){
                // The array grows by one: the old values pass through tempArr into a fresh array,
                // and n fills the last slot.
                int newLenght = globalVariables.unlocks.Length + 1;
                int[] tempArr = new int[newLenght];
                Array.Copy(globalVariables.unlocks, tempArr, globalVariables.unlocks.Length);
                globalVariables.unlocks = new int[newLenght];
                Array.Copy(tempArr, globalVariables.unlocks, tempArr.Length);
                globalVariables.unlocks[newLenght-1] = n;
                Instantiate(achievementScreen, gameObject.transform.position, Quaternion.identity);
            }
        } else {
            // With no save file unlocks is null, so the first achievement creates a one-element
            // array.
            globalVariables.unlocks = new int[1];
            globalVariables.unlocks[0] = n;      
            Instantiate(achievementScreen, gameObject.transform.position, Quaternion.identity);
        }
        Save();
    }
    
    
    /// <summary>
    /// File.Create overwrites any existing save each time, so the file holds only the latest state.
    /// </summary>
    public void Save(){
        BinaryFormatter bf = new BinaryFormatter();
        FileStream file = File.Create(Application.persistentDataPath + "/savegame.rtb");
        SaveData data = new SaveData();
        // The same array reference is stored, not a copy.
        data.unlocks = globalVariables.unlocks;
        data.arcadeI = globalVariables.arcadeI;
        data.arcadeC = globalVariables.arcadeC;
        data.maxRPS = globalVariables.maxRPS;
        data.retrys = globalVariables.retrys;
        data.coffeesUsed = globalVariables.coffeesUsed;
        data.sidesChanged = globalVariables.sidesChanged;
        data.totalDistance = globalVariables.totalDistance;
        data.finishedTimes = globalVariables.finishedTimes;
        data.language = globalVariables.language;
        data.musicEnabled = globalVariables.musicEnabled;
        data.soundsEnabled = globalVariables.soundsEnabled;
        data.eCleared = storyVariables.easy.eCleared;
        data.eMaxRPS = storyVariables.easy.eMaxRPS;
        data.eRetrys = storyVariables.easy.eRetrys;
        data.eCCount = storyVariables.easy.eCCount;
        data.bCleared = storyVariables.basic.bCleared;
        data.bMaxRPS = storyVariables.basic.bMaxRPS;
        data.bRetrys = storyVariables.basic.bRetrys;
        data.bCCount = storyVariables.basic.bCCount;
        data.tCleared = storyVariables.tough.tCleared;
        data.tMaxRPS = storyVariables.tough.tMaxRPS;
        data.tRetrys = storyVariables.tough.tRetrys;
        data.tCCount = storyVariables.tough.tCCount;
        data.nMaxRPS = arcadeVariables.normal.nMaxRPS;
        data.nMaxDistance = arcadeVariables.normal.nMaxDistance;
        data.nDistance = arcadeVariables.normal.nDistance;
        data.iMaxRPS = arcadeVariables.inverted.iMaxRPS;
        data.iMaxDistance = arcadeVariables.inverted.iMaxDistance;
        data.iDistance = arcadeVariables.inverted.iDistance;
        data.cMaxRPS = arcadeVariables.coffeeMuch.cMaxRPS;
        data.cMaxDistance = arcadeVariables.coffeeMuch.cMaxDistance;
        data.cDistance = arcadeVariables.coffeeMuch.cDistance;
        bf.Serialize(file, data);
        file.Close();
    }

    /// <summary>
    /// If Deserialize throws, the exception leaves Load before any field is assigned, so the values
    /// already in memory stay as they were.
    /// </summary>
    public void Load(){
        if(File.Exists(Application.persistentDataPath + "/savegame.rtb")){
            BinaryFormatter bf = new BinaryFormatter();
            // The binder limits the types the file may name to SaveData and int[].
            bf.Binder = new SaveDataBinder();
            SaveData data;
            // The file is closed even when Deserialize throws, so a later Save can replace it.
            using(FileStream file = File.Open(Application.persistentDataPath + "/savegame.rtb", FileMode.Open)){
                data = (SaveData)bf.Deserialize(file);
            }
            globalVariables.unlocks = data.unlocks;
            globalVariables.arcadeI = data.arcadeI;
            globalVariables.arcadeC = data.arcadeC;
            globalVariables.maxRPS = data.maxRPS;
            globalVariables.retrys = data.retrys;
            globalVariables.coffeesUsed = data.coffeesUsed;
            globalVariables.sidesChanged = data.sidesChanged;
            globalVariables.totalDistance = data.totalDistance;
            globalVariables.finishedTimes = data.finishedTimes;
            globalVariables.language = data.language;
            globalVariables.musicEnabled = data.musicEnabled;
            globalVariables.soundsEnabled = data.soundsEnabled;
            storyVariables.easy.eCleared = data.eCleared;
            storyVariables.easy.eMaxRPS = data.eMaxRPS;
            storyVariables.easy.eRetrys = data.eRetrys;
            storyVariables.easy.eCCount = data.eCCount;
            storyVariables.basic.bCleared = data.bCleared;
            storyVariables.basic.bMaxRPS = data.bMaxRPS;
            storyVariables.basic.bRetrys = data.bRetrys;
            storyVariables.basic.bCCount = data.bCCount;
            storyVariables.tough.tCleared = data.tCleared;
            storyVariables.tough.tMaxRPS = data.tMaxRPS;
            storyVariables.tough.tRetrys = data.tRetrys;
            storyVariables.tough.tCCount = data.tCCount;
            arcadeVariables.normal.nMaxRPS = data.nMaxRPS;
            arcadeVariables.normal.nMaxDistance = data.nMaxDistance;
            arcadeVariables.normal.nDistance = data.nDistance;
            arcadeVariables.inverted.iMaxRPS = data.iMaxRPS;
            arcadeVariables.inverted.iMaxDistance = data.iMaxDistance;
            arcadeVariables.inverted.iDistance = data.iDistance;
            arcadeVariables.coffeeMuch.cMaxRPS = data.cMaxRPS;
            arcadeVariables.coffeeMuch.cMaxDistance = data.cMaxDistance;
            arcadeVariables.coffeeMuch.cDistance = data.cDistance;
        } else {
            // With no file, every value is reset; unlocks and language stay null, and
            // UnlockAchievement and the screens' language checks handle that.
            globalVariables.unlocks = null;
            globalVariables.arcadeI = false;
            globalVariables.arcadeC = false;
            globalVariables.maxRPS = 0;
            globalVariables.retrys = 0;
            globalVariables.coffeesUsed = 0;
            globalVariables.sidesChanged = 0;
            globalVariables.totalDistance = 0;
            globalVariables.finishedTimes = 0;
            globalVariables.language = null;
            globalVariables.musicEnabled = true;
            globalVariables.soundsEnabled = true;
            storyVariables.easy.eCleared = false;
            storyVariables.easy.eMaxRPS = 0;
            storyVariables.easy.eRetrys = 0;
            storyVariables.easy.eCCount = 0;
            storyVariables.basic.bCleared = false;
            storyVariables.basic.bMaxRPS = 0;
            storyVariables.basic.bRetrys = 0;
            storyVariables.basic.bCCount = 0;
            storyVariables.tough.tCleared = false;
            storyVariables.tough.tMaxRPS = 0;
            storyVariables.tough.tRetrys = 0;
            storyVariables.tough.tCCount = 0;
            arcadeVariables.normal.nMaxRPS = 0;
            arcadeVariables.normal.nMaxDistance = 0;
            arcadeVariables.normal.nDistance = 0;
            arcadeVariables.inverted.iMaxRPS = 0;
            arcadeVariables.inverted.iMaxDistance = 0;
            arcadeVariables.inverted.iDistance = 0;
            arcadeVariables.coffeeMuch.cMaxRPS = 0;
            arcadeVariables.coffeeMuch.cMaxDistance = 0;
            arcadeVariables.coffeeMuch.cDistance = 0;
        }
    }

    /// <summary>
    /// Matches on the full type name alone and ignores the assembly name; any other type stops
    /// deserialization with a SerializationException. Renaming SaveData changes its full name, so
    /// files written before the rename would no longer load.
    /// </summary>
    sealed class SaveDataBinder : SerializationBinder {
        public override Type BindToType(string assemblyName, string typeName){
            if(typeName == typeof(SaveData).FullName){
                return typeof(SaveData);
            }
            if(typeName == typeof(int[]).FullName){
                return typeof(int[]);
            }
            throw new SerializationException("Unexpected type in save file: " + typeName);
        }
    }
}

/// <summary>
/// BinaryFormatter needs this attribute. These fields are exactly what Save writes and Load reads,
/// one for each persistent value.
/// </summary>
[Serializable]
class SaveData 
{
    public int[] unlocks;
    public bool arcadeI;
    public bool arcadeC;
    public int maxRPS;
    public int retrys;
    public int coffeesUsed;
    public int sidesChanged;
    public int totalDistance;
    public int finishedTimes;
    public string language;
    public bool musicEnabled;
    public bool soundsEnabled;
    public bool eCleared;
    public int eMaxRPS;
    public int eRetrys;
    public int eCCount;
    public bool bCleared;
    public int bMaxRPS;
    public int bRetrys;
    public int bCCount;
    public bool tCleared;
    public int tMaxRPS;
    public int tRetrys;
    public int tCCount;
    public int nMaxRPS;
    public int nMaxDistance;
    public int nDistance;
    public int iMaxRPS;
    public int iMaxDistance;
    public int iDistance;
    public int cMaxRPS;
    public int cMaxDistance;
    public int cDistance;
}
