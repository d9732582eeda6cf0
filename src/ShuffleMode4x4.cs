using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Runs one 4×4 round. It shuffles the tiles on start, counts down from totalTime, swaps a tapped
/// tile with a neighbouring "Block 0", and checks for the solved order after every tap. blockList
/// index i always means grid slot i, read row by row four wide, so slot i is at row i / 4, column i
/// % 4. For example, slot 6 is row 1, column 2.
/// </summary>
public class ShuffleMode4x4 : MonoBehaviour
{
    public GameObject gameOverScreen;
    public GameObject confirmScreen;
    public GameObject gameWinScreen;
    /// <summary>
    /// isGameOver and isGameWin only request a screen. Update shows that screen on its next run and
    /// sets isGameFinished, after which Update returns early every frame.
    /// </summary>
    bool isGameOver;
    bool isGameWin;
    bool isGameFinished;
    public Text timerText;
    
    /// <summary>
    /// Start fills this with the scene positions of GetRandomObjectList, in Inspector order. Entry
    /// i is where slot i sits on screen.
    /// </summary>
    List<Vector3> blockInitialPosList = new List<Vector3>();
    /// <summary>
    /// This is the solved layout. Entry i must be the tile that belongs in slot i, and the list
    /// needs at least 16 entries because the win check indexes it alongside blockList. Tiles are
    /// compared by name, not by object.
    /// </summary>
    public List<GameObject> initialBlockList = new List<GameObject>();
    /// <summary>
    /// Start builds this list by appending, so it should be empty in the Inspector. Any entries set
    /// there would sit in front of the shuffled tiles and shift every slot index.
    /// </summary>
    public List<GameObject> blockList = new List<GameObject>();
    /// <summary>
    /// Start consumes this list. Each pick removes an entry, so the list is empty once the shuffle
    /// is done.
    /// </summary>
    public List<Transform> GetRandomObjectList = new List<Transform>();
    /// <summary>
    /// Update overwrites currentTime on its first run, so only totalTime sets the round length, in
    /// seconds.
    /// </summary>
    int currentTime = 180;
    int totalTime = 180;


    #region UI Buttons
    /// <summary>
    /// Records which destination the confirm screen is guarding. Yes_UI loads the main menu for any
    /// value other than "gameplay_modes", including when none was set.
    /// </summary>
    string buttonStatus;
    /// <summary>
    /// Unlike GameplayModes_UI, this loads at once with no confirmation and leaves Time.timeScale
    /// untouched.
    /// </summary>
    public void GameplayModes_UI_GameFinished() {
        SoundProgramming.buttonAudioSource.Play();
        SceneManager.LoadScene("Gameplay Mode Screen");
    }
    public void MainMenu_UI_GameFinished() {
        SoundProgramming.buttonAudioSource.Play();
        SceneManager.LoadScene("Main Menu Screen");
    }
    /// <summary>
    /// Reloading the scene is what resets the round. Fields, the shuffle and
    /// Time.timeSinceLevelLoad all start over.
    /// </summary>
    public void PlayAgain_UI() {
        SoundProgramming.buttonAudioSource.Play();
        SceneManager.LoadScene("Shuffle4x4");
    }
    /// <summary>
    /// Opens the confirm screen and freezes scaled time. The countdown is derived from
    /// Time.timeSinceLevelLoad, which follows Time.timeScale, so the timer pauses while the prompt
    /// is open.
    /// </summary>
    public void GameplayModes_UI() {
        SoundProgramming.buttonAudioSource.Play();
        buttonStatus = "gameplay_modes";
        confirmScreen.SetActive(true);
        Time.timeScale = 0;
    }
    /// <summary>
    /// Same pause as GameplayModes_UI; only the stored destination differs.
    /// </summary>
    public void MainMenu_UI() {
        SoundProgramming.buttonAudioSource.Play();
        buttonStatus = "main_menu";
        confirmScreen.SetActive(true);
        Time.timeScale = 0;
    }
    /// <summary>
    /// timeScale is restored before loading because it is global and survives a scene load. Without
    /// this the next scene would start frozen.
    /// </summary>
    public void Yes_UI() {
        SoundProgramming.buttonAudioSource.Play();
        Time.timeScale = 1;
        if(buttonStatus == "gameplay_modes") {
            SceneManager.LoadScene("Gameplay Mode Screen");
        } else {
            SceneManager.LoadScene("Main Menu Screen");
        }
    }
    /// <summary>
    /// Cancelling hides the prompt and resumes scaled time, so the countdown continues from where
    /// it paused.
    /// </summary>
    public void No_UI() {
        SoundProgramming.buttonAudioSource.Play();
        confirmScreen.SetActive(false);
        Time.timeScale = 1;
    }
    #endregion 

    /// <summary>
    /// Shuffles once per scene load. Each tile keeps its own object but moves to a randomly chosen
    /// slot's position, which produces blockList in slot order.
    /// </summary>
    void Start() {
        //Get initial position of blocks
        for (int i = 0; i < GetRandomObjectList.Count; i++)
        {
            // Positions must be recorded before any tile moves; afterwards the transforms no
            // longer hold the layout's slot positions.
            blockInitialPosList.Add(GetRandomObjectList[i].position);
        }

        //Create random block placements
        int randomIndex;
        System.Random rand = new System.Random(); 

        // The bound is blockInitialPosList.Count because GetRandomObjectList shrinks inside the
        // loop. With 16 tiles, the upper limit of rand.Next falls from 16 to 1 and each tile is
        // drawn exactly once.
        for (int i = 0; i < blockInitialPosList.Count; i++)
        {
            randomIndex = rand.Next(0, GetRandomObjectList.Count);
            blockList.Add(GetRandomObjectList[randomIndex].gameObject);
            GetRandomObjectList.RemoveAt(randomIndex);
        }

        // Half of the orders drawn cannot be solved by sliding; this fixes those.
        BlockOrder.MakeSolvable(blockList, initialBlockList, 4);

        // Slot i gets both the i-th drawn tile and the i-th recorded position, which keeps list
        // index and screen position in step.
        for (int i = 0; i < blockList.Count; i++)
        {
            blockList[i].transform.position = blockInitialPosList[i];
        }
    }

    /// <summary>
    /// The finished check comes first so the screens and the game-over sound fire only once. The
    /// screens are handled before the timer, so a loss detected below appears on the following
    /// frame.
    /// </summary>
    void Update() {
        if(isGameFinished) {
            return;
        }

		if(isGameWin) {
            gameWinScreen.SetActive(true);
            isGameFinished = true;
        }
        
        // The sound plays only once because isGameFinished is set in the same pass.
        if(isGameOver) {
            SoundProgramming.gameOverAudioSource.Play();
			gameOverScreen.SetActive(true);
            isGameFinished = true;
        }

        // Remaining whole seconds, with elapsed time truncated. For example, after 65.7 s this
        // gives 180 - 65 = 115. The value uses scaled time, so it stops while timeScale is 0.
        currentTime = totalTime - (int)Time.timeSinceLevelLoad;
        timerText.text = currentTime.ToString();
        // A long frame can step past zero, which is why this uses <= rather than ==. The shown
        // value can therefore be negative until the game-over screen appears.
        if(currentTime <= 0) {
            isGameOver = true;
        }
    }

    //This function fires wheneever a button is pressed
    public void Block_UI() {
        //Reference to the block object that was pressed
        int currentIndex = blockList.IndexOf(EventSystem.current.currentSelectedGameObject);
        Debug.Log("Button Pressed: " + EventSystem.current.currentSelectedGameObject.name + " INDEX: " + currentIndex);

        // currentIndex is the tapped tile's slot. It is -1 if the selected object is not in
        // blockList; -1 matches no case, so nothing moves. Each case tests only neighbours that
        // stay on the board: ±1 within the row, and ±4 for the rows above and below. With a single
        // tile named "Block 0" only one test can match, so the order of the tests does not change
        // the result, and tapping "Block 0" itself moves nothing.
        switch (currentIndex)
        {
            // Top-left corner: only right (+1) and down (+4) exist.
            case 0:
                if(blockList[currentIndex + 1].name == "Block 0") {
                    SoundProgramming.shuffleAudioSource.Play();
                    // This swap pattern repeats in every branch. Both positions are read before
                    // anything moves, because moving the neighbour to currPos would overwrite the
                    // position swapPos needs. List entries and transforms are exchanged together
                    // so slot index and screen position stay matched.
                    GameObject tempObj = blockList[currentIndex];
                    Vector3 swapPos = blockList[currentIndex + 1].transform.position;
                    Vector3 currPos = tempObj.transform.position;

                    blockList[currentIndex] = blockList[currentIndex + 1]; //set current block to next block
                    blockList[currentIndex].transform.position = currPos; //swap current position with new block position
                    blockList[currentIndex + 1] = tempObj; //set next block to be the current block
                    blockList[currentIndex + 1].transform.position = swapPos; // set next block to be in swap position
                } else if (blockList[currentIndex + 4].name == "Block 0") {
                    SoundProgramming.shuffleAudioSource.Play();
                    GameObject tempObj = blockList[currentIndex];
                    Vector3 swapPos = blockList[currentIndex + 4].transform.position;
                    Vector3 currPos = tempObj.transform.position;

                    blockList[currentIndex] = blockList[currentIndex + 4]; //set current block to next block
                    blockList[currentIndex].transform.position = currPos; //swap current position with new block position
                    blockList[currentIndex + 4] = tempObj; //set next block to be the current block
                    blockList[currentIndex + 4].transform.position = swapPos; // set next block to be in swap position
                }
                break;
            // Top edge: left, right and down are tested; there is no row above for -4.
            case 1:
            case 2:
                if (blockList[currentIndex - 1].name == "Block 0") {
                    SoundProgramming.shuffleAudioSource.Play();
                    GameObject tempObj = blockList[currentIndex];
                    Vector3 swapPos = blockList[currentIndex - 1].transform.position;
                    Vector3 currPos = tempObj.transform.position;

                    blockList[currentIndex] = blockList[currentIndex - 1]; //set current block to next block
                    blockList[currentIndex].transform.position = currPos; //swap current position with new block position
                    blockList[currentIndex - 1] = tempObj; //set next block to be the current block
                    blockList[currentIndex - 1].transform.position = swapPos; // set next block to be in swap position
                }
                else if (blockList[currentIndex + 1].name == "Block 0") {
                    SoundProgramming.shuffleAudioSource.Play();
                    GameObject tempObj = blockList[currentIndex];
                    Vector3 swapPos = blockList[currentIndex + 1].transform.position;
                    Vector3 currPos = tempObj.transform.position;

                    blockList[currentIndex] = blockList[currentIndex + 1]; //set current block to next block
                    blockList[currentIndex].transform.position = currPos; //swap current position with new block position
                    blockList[currentIndex + 1] = tempObj; //set next block to be the current block
                    blockList[currentIndex + 1].transform.position = swapPos; // set next block to be in swap position
                }
                else if (blockList[currentIndex + 4].name == "Block 0") {
                    SoundProgramming.shuffleAudioSource.Play();
                    GameObject tempObj = blockList[currentIndex];
                    Vector3 swapPos = blockList[currentIndex + 4].transform.position;
                    Vector3 currPos = tempObj.transform.position;

                    blockList[currentIndex] = blockList[currentIndex + 4]; //set current block to next block
                    blockList[currentIndex].transform.position = currPos; //swap current position with new block position
                    blockList[currentIndex + 4] = tempObj; //set next block to be the current block
                    blockList[currentIndex + 4].transform.position = swapPos; // set next block to be in swap position
                }
                break;
            // Top-right corner: +1 would wrap to the start of the next row, so only left and down
            // are tested.
            case 3:
                if (blockList[currentIndex - 1].name == "Block 0") {
                    SoundProgramming.shuffleAudioSource.Play();
                    GameObject tempObj = blockList[currentIndex];
                    Vector3 swapPos = blockList[currentIndex - 1].transform.position;
                    Vector3 currPos = tempObj.transform.position;

                    blockList[currentIndex] = blockList[currentIndex - 1]; //set current block to next block
                    blockList[currentIndex].transform.position = currPos; //swap current position with new block position
                    blockList[currentIndex - 1] = tempObj; //set next block to be the current block
                    blockList[currentIndex - 1].transform.position = swapPos; // set next block to be in swap position
                }
                else if (blockList[currentIndex + 4].name == "Block 0") {
                    SoundProgramming.shuffleAudioSource.Play();
                    GameObject tempObj = blockList[currentIndex];
                    Vector3 swapPos = blockList[currentIndex + 4].transform.position;
                    Vector3 currPos = tempObj.transform.position;

                    blockList[currentIndex] = blockList[currentIndex + 4]; //set current block to next block
                    blockList[currentIndex].transform.position = currPos; //swap current position with new block position
                    blockList[currentIndex + 4] = tempObj; //set next block to be the current block
                    blockList[currentIndex + 4].transform.position = swapPos; // set next block to be in swap position
                }
                break;
            // Left edge: -1 would wrap to the end of the row above, so only up, right and down are
            // tested.
            case 4:
            case 8:
                if (blockList[currentIndex - 4].name == "Block 0") {
                    SoundProgramming.shuffleAudioSource.Play();
                    GameObject tempObj = blockList[currentIndex];
                    Vector3 swapPos = blockList[currentIndex - 4].transform.position;
                    Vector3 currPos = tempObj.transform.position;

                    blockList[currentIndex] = blockList[currentIndex - 4]; //set current block to next block
                    blockList[currentIndex].transform.position = currPos; //swap current position with new block position
                    blockList[currentIndex - 4] = tempObj; //set next block to be the current block
                    blockList[currentIndex - 4].transform.position = swapPos; // set next block to be in swap position
                }
                else if (blockList[currentIndex + 1].name == "Block 0") {
                    SoundProgramming.shuffleAudioSource.Play();
                    GameObject tempObj = blockList[currentIndex];
                    Vector3 swapPos = blockList[currentIndex + 1].transform.position;
                    Vector3 currPos = tempObj.transform.position;

                    blockList[currentIndex] = blockList[currentIndex + 1]; //set current block to next block
                    blockList[currentIndex].transform.position = currPos; //swap current position with new block position
                    blockList[currentIndex + 1] = tempObj; //set next block to be the current block
                    blockList[currentIndex + 1].transform.position = swapPos; // set next block to be in swap position
                }
                else if (blockList[currentIndex + 4].name == "Block 0") {
                    SoundProgramming.shuffleAudioSource.Play();
                    GameObject tempObj = blockList[currentIndex];
                    Vector3 swapPos = blockList[currentIndex + 4].transform.position;
                    Vector3 currPos = tempObj.transform.position;

                    blockList[currentIndex] = blockList[currentIndex + 4]; //set current block to next block
                    blockList[currentIndex].transform.position = currPos; //swap current position with new block position
                    blockList[currentIndex + 4] = tempObj; //set next block to be the current block
                    blockList[currentIndex + 4].transform.position = swapPos; // set next block to be in swap position
                }
                break;
            // Interior slots: all four neighbours are on the board.
            case 5:
            case 6:
            case 9:
            case 10:
                if (blockList[currentIndex - 1].name == "Block 0") {
                    SoundProgramming.shuffleAudioSource.Play();
                    GameObject tempObj = blockList[currentIndex];
                    Vector3 swapPos = blockList[currentIndex - 1].transform.position;
                    Vector3 currPos = tempObj.transform.position;

                    blockList[currentIndex] = blockList[currentIndex - 1]; //set current block to next block
                    blockList[currentIndex].transform.position = currPos; //swap current position with new block position
                    blockList[currentIndex - 1] = tempObj; //set next block to be the current block
                    blockList[currentIndex - 1].transform.position = swapPos; // set next block to be in swap position
                }
                else if (blockList[currentIndex + 1].name == "Block 0") {
                    SoundProgramming.shuffleAudioSource.Play();
                    GameObject tempObj = blockList[currentIndex];
                    Vector3 swapPos = blockList[currentIndex + 1].transform.position;
                    Vector3 currPos = tempObj.transform.position;

                    blockList[currentIndex] = blockList[currentIndex + 1]; //set current block to next block
                    blockList[currentIndex].transform.position = currPos; //swap current position with new block position
                    blockList[currentIndex + 1] = tempObj; //set next block to be the current block
                    blockList[currentIndex + 1].transform.position = swapPos; // set next block to be in swap position
                }
                else if (blockList[currentIndex - 4].name == "Block 0") {
                    SoundProgramming.shuffleAudioSource.Play();
                    GameObject tempObj = blockList[currentIndex];
                    Vector3 swapPos = blockList[currentIndex - 4].transform.position;
                    Vector3 currPos = tempObj.transform.position;

                    blockList[currentIndex] = blockList[currentIndex - 4]; //set current block to next block
                    blockList[currentIndex].transform.position = currPos; //swap current position with new block position
                    blockList[currentIndex - 4] = tempObj; //set next block to be the current block
                    blockList[currentIndex - 4].transform.position = swapPos; // set next block to be in swap position
                }
                else if (blockList[currentIndex + 4].name == "Block 0") {
                    SoundProgramming.shuffleAudioSource.Play();
                    GameObject tempObj = blockList[currentIndex];
                    Vector3 swapPos = blockList[currentIndex + 4].transform.position;
                    Vector3 currPos = tempObj.transform.position;

                    blockList[currentIndex] = blockList[currentIndex + 4]; //set current block to next block
                    blockList[currentIndex].transform.position = currPos; //swap current position with new block position
                    blockList[currentIndex + 4] = tempObj; //set next block to be the current block
                    blockList[currentIndex + 4].transform.position = swapPos; // set next block to be in swap position
                }
                break;
            // Right edge: +1 would wrap to the next row, so only up, down and left are tested.
            case 7:
            case 11:
                if (blockList[currentIndex - 4].name == "Block 0") {
                    SoundProgramming.shuffleAudioSource.Play();
                    GameObject tempObj = blockList[currentIndex];
                    Vector3 swapPos = blockList[currentIndex - 4].transform.position;
                    Vector3 currPos = tempObj.transform.position;

                    blockList[currentIndex] = blockList[currentIndex - 4]; //set current block to next block
                    blockList[currentIndex].transform.position = currPos; //swap current position with new block position
                    blockList[currentIndex - 4] = tempObj; //set next block to be the current block
                    blockList[currentIndex - 4].transform.position = swapPos; // set next block to be in swap position
                }
                else if (blockList[currentIndex + 4].name == "Block 0") {
                    SoundProgramming.shuffleAudioSource.Play();
                    GameObject tempObj = blockList[currentIndex];
                    Vector3 swapPos = blockList[currentIndex + 4].transform.position;
                    Vector3 currPos = tempObj.transform.position;

                    blockList[currentIndex] = blockList[currentIndex + 4]; //set current block to next block
                    blockList[currentIndex].transform.position = currPos; //swap current position with new block position
                    blockList[currentIndex + 4] = tempObj; //set next block to be the current block
                    blockList[currentIndex + 4].transform.position = swapPos; // set next block to be in swap position
                }
                else if (blockList[currentIndex - 1].name == "Block 0") {
                    SoundProgramming.shuffleAudioSource.Play();
                    GameObject tempObj = blockList[currentIndex];
                    Vector3 swapPos = blockList[currentIndex - 1].transform.position;
                    Vector3 currPos = tempObj.transform.position;

                    blockList[currentIndex] = blockList[currentIndex - 1]; //set current block to next block
                    blockList[currentIndex].transform.position = currPos; //swap current position with new block position
                    blockList[currentIndex - 1] = tempObj; //set next block to be the current block
                    blockList[currentIndex - 1].transform.position = swapPos; // set next block to be in swap position
                }
                break;
            // Bottom-left corner: +4 would run past slot 15, so only up and right are tested.
            case 12:
                if (blockList[currentIndex - 4].name == "Block 0") {
                    SoundProgramming.shuffleAudioSource.Play();
                    GameObject tempObj = blockList[currentIndex];
                    Vector3 swapPos = blockList[currentIndex - 4].transform.position;
                    Vector3 currPos = tempObj.transform.position;

                    blockList[currentIndex] = blockList[currentIndex - 4]; //set current block to next block
                    blockList[currentIndex].transform.position = currPos; //swap current position with new block position
                    blockList[currentIndex - 4] = tempObj; //set next block to be the current block
                    blockList[currentIndex - 4].transform.position = swapPos; // set next block to be in swap position
                }
                else if (blockList[currentIndex + 1].name == "Block 0") {
                    SoundProgramming.shuffleAudioSource.Play();
                    GameObject tempObj = blockList[currentIndex];
                    Vector3 swapPos = blockList[currentIndex + 1].transform.position;
                    Vector3 currPos = tempObj.transform.position;

                    blockList[currentIndex] = blockList[currentIndex + 1]; //set current block to next block
                    blockList[currentIndex].transform.position = currPos; //swap current position with new block position
                    blockList[currentIndex + 1] = tempObj; //set next block to be the current block
                    blockList[currentIndex + 1].transform.position = swapPos; // set next block to be in swap position
                }
                break;
            // Bottom edge: up, right and left are tested; there is no row below.
            case 13:
            case 14:
                if (blockList[currentIndex - 4].name == "Block 0") {
                    SoundProgramming.shuffleAudioSource.Play();
                    GameObject tempObj = blockList[currentIndex];
                    Vector3 swapPos = blockList[currentIndex - 4].transform.position;
                    Vector3 currPos = tempObj.transform.position;

                    blockList[currentIndex] = blockList[currentIndex - 4]; //set current block to next block
                    blockList[currentIndex].transform.position = currPos; //swap current position with new block position
                    blockList[currentIndex - 4] = tempObj; //set next block to be the current block
                    blockList[currentIndex - 4].transform.position = swapPos; // set next block to be in swap position
                }
                else if (blockList[currentIndex + 1].name == "Block 0") {
                    SoundProgramming.shuffleAudioSource.Play();
                    GameObject tempObj = blockList[currentIndex];
                    Vector3 swapPos = blockList[currentIndex + 1].transform.position;
                    Vector3 currPos = tempObj.transform.position;

                    blockList[currentIndex] = blockList[currentIndex + 1]; //set current block to next block
                    blockList[currentIndex].transform.position = currPos; //swap current position with new block position
                    blockList[currentIndex + 1] = tempObj; //set next block to be the current block
                    blockList[currentIndex + 1].transform.position = swapPos; // set next block to be in swap position
                }
                else if (blockList[currentIndex - 1].name == "Block 0") {
                    SoundProgramming.shuffleAudioSource.Play();
                    GameObject tempObj = blockList[currentIndex];
                    Vector3 swapPos = blockList[currentIndex - 1].transform.position;
                    Vector3 currPos = tempObj.transform.position;

                    blockList[currentIndex] = blockList[currentIndex - 1]; //set current block to next block
                    blockList[currentIndex].transform.position = currPos; //swap current position with new block position
                    blockList[currentIndex - 1] = tempObj; //set next block to be the current block
                    blockList[currentIndex - 1].transform.position = swapPos; // set next block to be in swap position
                }
                break;
            // Bottom-right corner: only up and left are tested.
            case 15:
                if (blockList[currentIndex - 4].name == "Block 0") {
                    SoundProgramming.shuffleAudioSource.Play();
                    GameObject tempObj = blockList[currentIndex];
                    Vector3 swapPos = blockList[currentIndex - 4].transform.position;
                    Vector3 currPos = tempObj.transform.position;

                    blockList[currentIndex] = blockList[currentIndex - 4]; //set current block to next block
                    blockList[currentIndex].transform.position = currPos; //swap current position with new block position
                    blockList[currentIndex - 4] = tempObj; //set next block to be the current block
                    blockList[currentIndex - 4].transform.position = swapPos; // set next block to be in swap position
                }
                else if (blockList[currentIndex - 1].name == "Block 0") {
                    SoundProgramming.shuffleAudioSource.Play();
                    GameObject tempObj = blockList[currentIndex];
                    Vector3 swapPos = blockList[currentIndex - 1].transform.position;
                    Vector3 currPos = tempObj.transform.position;

                    blockList[currentIndex] = blockList[currentIndex - 1]; //set current block to next block
                    blockList[currentIndex].transform.position = currPos; //swap current position with new block position
                    blockList[currentIndex - 1] = tempObj; //set next block to be the current block
                    blockList[currentIndex - 1].transform.position = swapPos; // set next block to be in swap position
                }
                break;
        }

        // Runs after every tap, whether or not a tile moved. "Block 0" is counted too, so the
        // empty slot must also be back in its solved position.
        int correctBlockPos = 0;
        for (int i = 0; i < blockList.Count; i++)
        {
            if (blockList[i].name == initialBlockList[i].name) {
                correctBlockPos++;
            }
        }
        Debug.Log("Blocks Properly Placed: " + correctBlockPos);
        // Reaching 16 means every slot of blockList matches initialBlockList by name.
        if (correctBlockPos >= 16)
        {
            SoundProgramming.solvedAudioSource.Play();
            // isGameWin is never cleared here; Update turns it into the win screen on its next
            // run.
            isGameWin = true;
            Debug.Log("CONGRATS ! YOU SOLVED THE PUZZLE");
        }


    }
}
