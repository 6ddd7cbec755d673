public class GameSession {
    public static GameSession instance = new GameSession();

    // True once the ball has been kicked.
    public bool shooted;
}
