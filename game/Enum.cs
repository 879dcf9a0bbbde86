using UnityEngine;
using System;

public enum SketchpadState
{
	Pen = 0,
	Pencil,
	Eraser
}

public enum NumbersState
{
	Zero = 0,
	One,
	Two ,
	Three,
	Four ,
	Five ,
	Six,
	Seven,
	Eight ,
	Nine
}

public enum ArrayType
{
	Float = 0,
	Int32,
	Bool,
	String,
	Vector2,
	Vector3,
	Quaternion,
	Color
}

/// <summary>
/// Restart, WinGame and GameOver are fixed at 3 to 5 so reordering the first entries cannot shift
/// them.
/// </summary>
public enum GameState
{
	Waiting = 0,
	Progress,
	IsPause,
	Restart = 3,
	WinGame = 4,
	GameOver = 5
}

/// <summary>
/// The ExitUI.cnMyGameStates values that have a name: 4 is the game screen, 17 the win screen.
/// </summary>
public enum MyGameStates
{
	cnGame = 4,
	WinGame = 17
}
