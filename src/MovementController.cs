/*
 * Runs a sliding-tile picture puzzle: the level's texture is cut into an n-by-n grid of UI images,
 * shuffled by legal slides, moved by arrow keys or swipes, and checked each frame for the solved
 * order. picPart holds the tiles, and currentNum holds the board cell each tile occupies, counted
 * left to right and top to bottom. Tile 0 starts in an extra slot left of cell 0 (value -1), which
 * leaves cell 0 empty. A move finds the empty position by looking up tiles at cell centres, slides
 * the neighbouring tile and updates its cell number, and a win is declared once every tile i sits
 * in cell i. Settings, score and resume data are read from and written to the VarAllAlong
 * component on ObjectAllAlong.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

public class MovementController : MonoBehaviour
{
	public Texture2D picture;
	/// <summary>
	/// Board corners: minMin's local position is the left and bottom edge, maxMax's the right and
	/// top, and every cell size is their difference divided by noOfTilesInARow.
	/// </summary>
	public GameObject minMin, maxMax;
	[HideInInspector]
	public bool IsAlreadyArranged = false;
	[HideInInspector]
	public Text txtMove, txtScore, txtLevel;
	[HideInInspector]
	public short noOfMoves;
	[HideInInspector]
	public Sprite thisSprite;
	[HideInInspector]
	public GameObject[]	picPart;
	/// <summary>
	/// Board cell of each picPart entry; -1 is the slot outside the board left of cell 0. Indices
	/// are sbyte, so noOfTilesInARow squared must stay below 128.
	/// </summary>
	public sbyte[] currentNum;
	[HideInInspector]
	public bool isGameWon = false;
	/// <summary>
	/// Overwritten in Awake from the current difficulty.
	/// </summary>
	public int noOfTilesInARow = 3;
	[HideInInspector]
	private float touchStartX,touchEndX,touchEndY,touchStartY;

	/// <summary>
	/// Loads the settings before Start uses them: the texture is loaded from Resources using the
	/// level number as its name, and audio mute follows the saved sound flag.
	/// </summary>
	void Awake()
	{
		noOfTilesInARow = GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().CurrentDifficulty;
		picture = Resources.Load<Texture2D>(GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().CurrentLevel.ToString());

		if(GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().sound){
			Camera.main.GetComponent<AudioSource>().mute = false;
		}else{
			Camera.main.GetComponent<AudioSource>().mute = true;
		}

		GameObject.Find("AppTrackerAndroid").SendMessage("loadad");

	}

	/// <summary>
	/// Builds the board in a fixed order: tiles must be cut and sized before any layout call places
	/// them, and then either the saved layout or a fresh shuffle fills currentNum.
	/// </summary>
	void Start ()
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		
		currentNum = new sbyte[noOfTilesInARow*noOfTilesInARow];

		//setting index to -1 as default initially as 0 means that its place in array contains 0
		for (sbyte i = 0; i < currentNum.Length; i++) {
			currentNum[i] = -1;
		}

		txtMove = GameObject.Find("Txt_Move").GetComponent<Text>();
		txtScore = GameObject.Find("Txt_Score").GetComponent<Text>();
		txtLevel = GameObject.Find("Txt_Level").GetComponent<Text>();

		txtLevel.text = GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().CurrentLevel.ToString();
		
		txtScore.text = GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().scorePts.ToString();

		cutTiles();
		scaleTiles();

		// Resume is used only when saved data exists and it was asked for; otherwise a new shuffle
		// is laid out.
		if(GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().IsResumeAvailable && GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().IsResumeCalled){
			Resumed_LoadNSet();
		}else{
			randomCurrentNum();
			setTiles();
		}
		setOriginalPicSmall ();
	}

	/// <summary>
	/// Input is handled before the win check, so a winning move is detected in the same frame.
	/// </summary>
	void Update () {
		
		handleMovement(); //standard movement controlling
		
		checkWon();
		
		txtMove.text = noOfMoves.ToString();

	}

	/// <summary>
	/// A direction names the way the tile moves, so 'U' slides the tile below the empty space
	/// upward. The keyboard handles at most one arrow per frame.
	/// </summary>
	void handleMovement () {
		//Pc Keys
		if (!isGameWon) {
			if (Input.GetKeyDown(KeyCode.UpArrow)) {
				GameObject temp = moveableObject('U');
				movePicPart (temp,objIndex(temp), 'U');
			}else if(Input.GetKeyDown(KeyCode.DownArrow)){
				GameObject temp = moveableObject('D');
				movePicPart (temp,objIndex(temp), 'D');
			}else if(Input.GetKeyDown(KeyCode.LeftArrow)){
				GameObject temp = moveableObject('L');
				movePicPart (temp,objIndex(temp), 'L');
			}else if(Input.GetKeyDown(KeyCode.RightArrow)){
				GameObject temp = moveableObject('R');
				movePicPart (temp,objIndex(temp), 'R');
			}
		}
		
		//Mobile Devices
		
		if (!isGameWon) {
			// Only the first touch counts. touchStartX and touchStartY keep the start point from
			// Began until Ended, which may be a later frame.
			if(Input.touchCount > 0){
				if(Input.GetTouch(0).phase == TouchPhase.Began)
				{
					touchStartX = Input.GetTouch(0).position.x;
					touchStartY = Input.GetTouch(0).position.y;
				}
				
				if(Input.GetTouch(0).phase == TouchPhase.Ended)
				{
					touchEndX = Input.GetTouch(0).position.x;
					touchEndY = Input.GetTouch(0).position.y;
					float differenceX = Mathf.Abs(touchEndX-touchStartX);
					float differenceY = Mathf.Abs(touchEndY-touchStartY);
					// The larger axis decides the swipe and ties count as vertical; a swipe of 10
					// pixels or less on that axis does nothing.
					if(differenceX > differenceY){
						if(touchEndX > touchStartX+10){//right swipe
							GameObject temp = moveableObject('R');
							movePicPart (temp,objIndex(temp), 'R');
						}else if(touchEndX < touchStartX-10){//left swipe
							GameObject temp = moveableObject('L');
							movePicPart (temp,objIndex(temp), 'L');
						}
					}else{
						if(touchEndY > touchStartY+10){//up swipe
							GameObject temp = moveableObject('U');
							movePicPart (temp,objIndex(temp), 'U');
						}else if(touchEndY < touchStartY-10){//down swipe
							GameObject temp = moveableObject('D');
							movePicPart (temp,objIndex(temp), 'D');
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Centres obj on a cell: the column is place % n counted from the left and the row is place /
	/// n counted from the top. With n = 3, place 5 gives column 2 and row 1. Place -1 gives column
	/// -1 and row 0 under C# remainder rules, which is the outside slot left of cell 0.
	/// </summary>
	void setPosition (GameObject obj, sbyte place) {
		int NoOfSpacesInX = (place % noOfTilesInARow);
		int NoOfSpacesInY = (place / noOfTilesInARow);
		float eachPartWidth = (maxMax.transform.localPosition.x-minMin.transform.localPosition.x)/noOfTilesInARow;
		float eachPartHeight = (maxMax.transform.localPosition.y-minMin.transform.localPosition.y)/noOfTilesInARow;
		obj.transform.localPosition = new Vector2(minMin.transform.localPosition.x+eachPartWidth/2+(NoOfSpacesInX*eachPartWidth),
		                                          maxMax.transform.localPosition.y-eachPartHeight/2-(NoOfSpacesInY*eachPartHeight));
	}
	
	/// <summary>
	/// Slides obj by one cell and shifts its cell number to match: by 1 for horizontal moves and by
	/// n for vertical ones. The camera object stands for "no tile" and is ignored, so a move with
	/// nothing to slide changes nothing and is not counted.
	/// </summary>
	void movePicPart (GameObject obj, sbyte objIndex, char moveTowards) {
		if(obj != Camera.main.gameObject){
			switch (moveTowards) {
			case 'L':
				obj.transform.localPosition = new Vector2(obj.transform.localPosition.x - (maxMax.transform.localPosition.x - minMin.transform.localPosition.x)/noOfTilesInARow, obj.transform.localPosition.y);
				currentNum[objIndex]-= 1; noOfMoves += 1;
				Camera.main.GetComponent<AudioSource>().Play();
				break;
			case 'R':
				obj.transform.localPosition = new Vector2(obj.transform.localPosition.x + (maxMax.transform.localPosition.x - minMin.transform.localPosition.x)/noOfTilesInARow, obj.transform.localPosition.y);
				currentNum[objIndex]+= 1; noOfMoves += 1;
				Camera.main.GetComponent<AudioSource>().Play();
				break;
			case 'U':
				obj.transform.localPosition = new Vector2(obj.transform.localPosition.x, obj.transform.localPosition.y + (maxMax.transform.localPosition.y - minMin.transform.localPosition.y)/noOfTilesInARow);
				currentNum[objIndex]-= (sbyte)noOfTilesInARow; noOfMoves += 1;
				Camera.main.GetComponent<AudioSource>().Play();
				break;
			case 'D':
				obj.transform.localPosition = new Vector2(obj.transform.localPosition.x, obj.transform.localPosition.y - (maxMax.transform.localPosition.y - minMin.transform.localPosition.y)/noOfTilesInARow);
				currentNum[objIndex]+= (sbyte)noOfTilesInARow; noOfMoves += 1;
				Camera.main.GetComponent<AudioSource>().Play();
				break;
			}
		}
	}
	
	/// <summary>
	/// Finds the empty position, which is the cell centre where objectAt finds no tile. It then
	/// returns the tile that would slide into that position in the given direction, or the camera
	/// object if there is none.
	/// </summary>
	public GameObject moveableObject (char moveTowards)
	{
		Vector2 EmptyPlace = Vector2.zero;
		float eachPartWidth = (maxMax.transform.localPosition.x-minMin.transform.localPosition.x)/noOfTilesInARow;
		float eachPartHeight = (maxMax.transform.localPosition.y-minMin.transform.localPosition.y)/noOfTilesInARow;
		
		for (int x = 0; x < noOfTilesInARow; x++) {
			for (int y = 0; y < noOfTilesInARow; y++) {
				if (objectAt(minMin.transform.localPosition.x + eachPartWidth / 2 + (eachPartWidth * x),
				             minMin.transform.localPosition.y + eachPartHeight / 2 + (eachPartHeight * y)) == Camera.main.gameObject) {
					EmptyPlace = new Vector2(minMin.transform.localPosition.x + eachPartWidth / 2 + (eachPartWidth * x),
					                         minMin.transform.localPosition.y + eachPartHeight / 2 + (eachPartHeight * y));
					break;
				}
			}
		}
		
		// Once tile 0 has entered the board, the outside slot is the free position instead; from
		// there only a left move, which pulls the tile in cell 0 out, finds a tile.
		if (objectAt(minMin.transform.localPosition.x-eachPartWidth/2,maxMax.transform.localPosition.y-eachPartHeight/2) == Camera.main.gameObject) {
			EmptyPlace = new Vector2(minMin.transform.localPosition.x-eachPartWidth/2,maxMax.transform.localPosition.y-eachPartHeight/2);
		}
		
		switch (moveTowards) {
		case 'L':
			return objectAt (EmptyPlace.x + eachPartWidth, EmptyPlace.y);
		case 'R':
			return objectAt (EmptyPlace.x - eachPartWidth, EmptyPlace.y);
		case 'U':
			return objectAt (EmptyPlace.x, EmptyPlace.y - eachPartHeight);
		case 'D':
			return objectAt (EmptyPlace.x, EmptyPlace.y + eachPartHeight);
		default:
			return Camera.main.gameObject;
		}
	}
	
	/// <summary>
	/// Matches the point against every tile's anchored position within 0.001. If several tiles
	/// match, the last one wins; if none does, the camera object is returned.
	/// </summary>
	public GameObject objectAt (float x, float y)
	{
		GameObject result = Camera.main.gameObject;
		for (int i = 0; i < picPart.Length; i++) {
			if (Mathf.Abs (picPart [i].GetComponent<RectTransform> ().anchoredPosition.x - x) < 0.001f) {
				if (Mathf.Abs (picPart [i].GetComponent<RectTransform> ().anchoredPosition.y - y) < 0.001f) {
					result = picPart [i];
				}
			}
		}
		
		return result;
	}
	
	/// <summary>
	/// Compares positions within 0.0001 and returns the last matching index, or -100 when nothing
	/// matches.
	/// </summary>
	public sbyte objIndex (GameObject obj)
	{//returns the index of currentNum array where the obj is present
		sbyte result = -100;
		for (sbyte i = 0; i < picPart.Length; i++) {
			if (Mathf.Abs (picPart [i].transform.localPosition.x - obj.transform.localPosition.x) < 0.0001f) {
				if (Mathf.Abs (picPart [i].transform.localPosition.y - obj.transform.localPosition.y) < 0.0001f) {
					result = i;
				}
			}
		}
		return result;
	}
	
	/// <summary>
	/// The puzzle counts as solved only when every currentNum[i] equals i, which includes tile 0
	/// having moved from the outside slot back into cell 0.
	/// </summary>
	public void checkWon ()
	{
		bool isWon = true;
		for (byte i = 1; i <= picPart.Length; i++) {
			if (currentNum [i-1] != i-1) {
				isWon = false;
				break;
			}
		}

		// The large frame goes behind the tiles, blinking starts, input stops, resume data is
		// cleared and saved, and the move count is stored for the win screen.
		if (isWon && !IsAlreadyArranged) {

			IsAlreadyArranged = true;
			GameObject.Find ("FrameLarge").transform.SetAsFirstSibling ();
			StartCoroutine (blinkTiles ());
			isGameWon = true;

			GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().IsResumeAvailable = false;
			GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().Save();

			GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().WinMoves = noOfMoves;
			StartCoroutine (gotoWinScreen ());
		}
	}
	
	/// <summary>
	/// Tints every tile each step: red drops by 5, and green drops by 5 until it reaches 210. Both
	/// reset to 255 once red reaches 95, so each cycle takes 32 steps from 255. The loop never ends
	/// by itself.
	/// </summary>
	IEnumerator blinkTiles ()
	{
		byte red = 255, green = 255, blue = 255, alpha = 255;
		while (true) {
			for (byte i = 0; i < noOfTilesInARow * noOfTilesInARow; i++) {
				picPart [i].GetComponent<Image> ().color = new Color32 (red, green, blue, alpha);
			}
			red = (red > 95) ? (byte)(red - 5) : red;
			green = (green > 210) ? (byte)(green - 5) : green;
			yield return new WaitForSeconds (0.00001f);
			if (red <= 95) {
				red = 255;
				green = 255;
			}
		}
	}
	
	/// <summary>
	/// After 0.6 seconds, moves the mask object to the centre and asks it to play the win sound.
	/// </summary>
	IEnumerator gotoWinScreen () {
		yield return new WaitForSeconds (0.6f);
		GameObject.Find("mask").transform.localPosition = Vector2.zero;
		GameObject.Find("mask").SendMessage("PlayWinSound");
	}
	
	/// <summary>
	/// Slices the texture top row first, because sprite rectangles are measured from the texture's
	/// bottom-left; this makes the picPart index match the cell order used by setPosition. With n =
	/// 3, point 0 starts at x 0 and at y two thirds of the height, which is the top-left piece.
	/// </summary>
	void cutTiles () {
		picPart = new GameObject[noOfTilesInARow*noOfTilesInARow];
		int point = 0;
		
		float width = picture.width;
		float height = picture.height;
		
		for (int j = noOfTilesInARow; j >= 1; j--) {
			for (byte i = 1; i <= noOfTilesInARow; i++) {
				picPart [point] = new GameObject ();
				picPart [point].AddComponent<Image> ();
				picPart [point].transform.SetParent (GameObject.Find ("Canvas").transform);
				
				thisSprite = Sprite.Create (picture, new Rect ((i - 1) * width / noOfTilesInARow, (j-1) * height / noOfTilesInARow, width / noOfTilesInARow, height / noOfTilesInARow), new Vector2 (0.5f, 0.5f), 100);
				picPart [point].GetComponent<Image> ().sprite = thisSprite;
				
				point++;
			}
		}
		// Moving the frames and Image 5 to the last sibling slots draws them above the new tiles.
		GameObject.Find ("Image_Frame_Small").transform.SetAsLastSibling ();
		GameObject.Find ("FrameLarge").transform.SetAsLastSibling ();
		GameObject.Find ("Image 5").transform.SetAsLastSibling ();
	}
	
	/// <summary>
	/// Shuffles by applying n × 1000 random slides, starting from the solved layout with tile 0
	/// outside and cell 0 empty. Only legal slides are applied, so the result can be solved by
	/// slides. EmptyIndex tracks the empty cell and moves opposite to the tile.
	/// </summary>
	void randomCurrentNum () {
		for (sbyte j = 0; j < noOfTilesInARow * noOfTilesInARow; j++) {
			currentNum [j] = j;
		}

		currentNum [0] = -1;

		sbyte EmptyIndex = 0;
		sbyte thisIndex;

		for (int i = 0; i < noOfTilesInARow*1000; i++) {
			float randomValue = UnityEngine.Random.value;
			// Each direction gets about a quarter of the draws, and a draw with no tile to slide
			// is skipped.
			if(randomValue > 0.75f){
				thisIndex = currentNumIndexAt(EmptyIndex, 'L');
				if(thisIndex != -1){
					currentNum[thisIndex] -= 1;
					EmptyIndex += 1;
				}
			}else if(randomValue > 0.5f){
				thisIndex = currentNumIndexAt(EmptyIndex, 'R');
				if(thisIndex != -1){
					currentNum[thisIndex] += 1;
					EmptyIndex -= 1;
				}
			}else if(randomValue > 0.25f){
				thisIndex = currentNumIndexAt(EmptyIndex, 'U');
				if(thisIndex != -1){
					currentNum[thisIndex] -= (sbyte)(noOfTilesInARow);
					EmptyIndex += (sbyte)(noOfTilesInARow);
				}
			}else{
				thisIndex = currentNumIndexAt(EmptyIndex, 'D');
				if(thisIndex != -1){
					currentNum[thisIndex] += (sbyte)(noOfTilesInARow);
					EmptyIndex -= (sbyte)(noOfTilesInARow);
				}
			}
		}
	}//End of RandomCurrentNum function
	
	/// <summary>
	/// Returns the tile beside the empty cell that would move in the given direction. It returns -1
	/// at an edge or when no tile holds that cell. 'L' looks to the right of the empty cell, so an
	/// empty cell in the rightmost column has no candidate. With n = 3 and EmptyIndex 4, 'U' looks
	/// at cell 7.
	/// </summary>
	public sbyte currentNumIndexAt (sbyte EmptyIndex, char side)
	{
		sbyte result = -1;
		sbyte value = 0;
		switch (side) {
		case 'L':
			if(EmptyIndex==noOfTilesInARow-1 || EmptyIndex==2*noOfTilesInARow-1 || EmptyIndex==3*noOfTilesInARow-1
			   || EmptyIndex==4*noOfTilesInARow-1 || EmptyIndex==5*noOfTilesInARow-1 || EmptyIndex==6*noOfTilesInARow-1){
				value = -2;
			}else{
				value = (sbyte)(EmptyIndex + 1);
			}
			break;
		case 'R':
			if (EmptyIndex == 0 || EmptyIndex == noOfTilesInARow ||EmptyIndex == 2 * noOfTilesInARow || EmptyIndex == 3 * noOfTilesInARow || EmptyIndex==4*noOfTilesInARow || EmptyIndex==5*noOfTilesInARow || EmptyIndex==6*noOfTilesInARow) {
				value = -2;
			} else {
				value = (sbyte)(EmptyIndex - 1);
			}
			break;
		case 'U':
			if (EmptyIndex >= noOfTilesInARow * (noOfTilesInARow - 1)) {
				value = -2;
			} else {
				value = (sbyte)(EmptyIndex + noOfTilesInARow);
			}
			break;
		case 'D':
			if (EmptyIndex < noOfTilesInARow) {
				value = -2;
			} else {
				value = (sbyte)(EmptyIndex - noOfTilesInARow);
			}
			break;
		}
		
		if(value == -2){
			result = -1;
		}else{
			// The search starts at 1, so tile 0 is never picked while it waits outside the board.
			for (sbyte i = 1; i < noOfTilesInARow*noOfTilesInARow; i++) {
				if(currentNum[i] == value){
					result = i;
					break;
				}
			}
		}
		return result;
	}
	
	/// <summary>
	/// Sizes each tile to one cell, dividing by the tile's local scale so that the drawn size is
	/// one cell at that scale.
	/// </summary>
	void scaleTiles () {
		float width = maxMax.transform.localPosition.x - minMin.transform.localPosition.x;
		float height = maxMax.transform.localPosition.y - minMin.transform.localPosition.y;
		for (byte i = 0; i < picPart.Length; i++) {
			picPart [i].GetComponent<RectTransform> ().sizeDelta = new Vector2 (width / noOfTilesInARow / picPart [i].transform.localScale.x, height / noOfTilesInARow / picPart [i].transform.localScale.y);
		}
	}
	
	/// <summary>
	/// Places every tile at its cell in currentNum; tile 0 at -1 lands in the outside slot.
	/// </summary>
	void setTiles () {
		for (byte i = 0; i < picPart.Length; i++) {
			setPosition (picPart [i], currentNum [i]);
		}
	}
	
	/// <summary>
	/// Puts tile 0 in the outside slot, one cell left of cell 0, and marks it -1.
	/// </summary>
	void movePicPart0 () {
		picPart [0].transform.localPosition = new Vector2 (minMin.transform.localPosition.x-(maxMax.transform.localPosition.x - minMin.transform.localPosition.x)/noOfTilesInARow/2,
		                                                 maxMax.transform.localPosition.y-(maxMax.transform.localPosition.y - minMin.transform.localPosition.y)/noOfTilesInARow/2);
		currentNum [0] = -1;
	}
	
	/// <summary>
	/// Shows the whole picture on SmallPicture, placed where Image 5 is, as the reference image.
	/// </summary>
	void setOriginalPicSmall () {
		GameObject rightComparison = GameObject.Find ("Image 5");
		Sprite rightComparisonImage = Sprite.Create (picture, new Rect (0, 0, picture.width, picture.height), new Vector2 (0.5f, 0.5f), 100);
		GameObject smallPic = GameObject.Find ("SmallPicture");
		smallPic.GetComponent<Image> ().sprite = rightComparisonImage;
		smallPic.transform.position = rightComparison.transform.position;
	}
	
	/// <summary>
	/// Reshuffles, lays out a new board and zeroes the move counter; does nothing after a win.
	/// </summary>
	public void ResetLevel () {
		if (!isGameWon) {
			for (int i = 0; i < currentNum.Length; i++) {
				currentNum [i] = -1;
			}
			randomCurrentNum ();
			setTiles ();
			movePicPart0 ();

			noOfMoves = 0;
		}
	}

	/// <summary>
	/// Copies each tile's saved cell, places the tile there and restores the move count. Clearing
	/// IsResumeCalled makes later loads of this scene shuffle unless resume is asked for again.
	/// ResumeCurrentNum must hold at least n × n entries.
	/// </summary>
	public void Resumed_LoadNSet(){
		for(int i = 0; i < noOfTilesInARow*noOfTilesInARow; i++){
			currentNum[i] = GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().ResumeCurrentNum[i];
			setPosition(picPart[i],currentNum[i]);
		}
		noOfMoves = (short)GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().ResumeMoves;

		txtMove.text = GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().ResumeMoves.ToString();

		GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().IsResumeCalled = false;
	}

	/// <summary>
	/// Stores the level, difficulty, every tile's cell and the move count, then marks resume as
	/// available and saves; Resumed_LoadNSet reads this data later.
	/// </summary>
	public void SaveForResume(){
		GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().ResumeLevel = GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().CurrentLevel;
		GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().ResumeDifficulty = GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().CurrentDifficulty;

		for(int i = 0; i < noOfTilesInARow*noOfTilesInARow; i++){
			GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().ResumeCurrentNum[i] = currentNum[i];
		}

		GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().ResumeMoves = noOfMoves;
		
		GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().IsResumeAvailable = true;
		GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().Save();
	}

	/// <summary>
	/// Clears the resume flag and saves it, so Start shuffles a new board next time.
	/// </summary>
	public void DeleteSave(){
		GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().IsResumeAvailable = false;
		GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().Save();
	}
}//End of class
