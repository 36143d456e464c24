public class Health {

	public static int Score;
}
