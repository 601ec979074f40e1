namespace GalvoVio
{

/// <summary>
/// Buttons, sticks and diagram pointer spots that controller icons and captions are looked up by.
/// NumberOfButtons is the count sentinel, not a button.
/// </summary>
public enum ControllerButton
{
	A,
	B,
	X,
	Y,
	Start,
	LBumper,
	RBumper,
	ZLeft,
	ZRight,
	TriggerRight,
	DPad,
	DPad_Sideways,
	DLeft,
	DRight,
	LeftJoystick,
	RightJoystick,
	LeftJoyUp,
	LeftJoyDown,
	RightJoyDown,
	FrontAction1,
	FrontAction2,
	FrontAction3,
	FrontAction4,
	FrontAction5,
	FrontAction6,
	FrontTraverse,
	TriggerFrontAction1,
	TriggerFrontAction2,
	TriggerFrontAction3,
	TriggerFrontAction4,
	MenuAction1,
	MenuAction2,
	MenuAction3,
	Shake,
	XTop,
	XLeft,
	YTop,
	YLeft,
	ABottomRight,
	BTop,
	BRight,
	ZLT,
	ZRT,
	YLT,
	YRT,
	NumberOfButtons
}
}
