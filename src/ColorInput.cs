/// <summary>
/// Three colour input modes; the members take the values 0, 1 and 2 in declaration order.
/// </summary>
public enum ColorInput{
	PaintBucket,
	Draw,
	Eraser
}
