using UnityEngine;

/// <summary>
/// The questions by game type: set 0 is asked on the face (muka), set 1 on the body (badan).
/// </summary>
public class QuizDatabase {
	private Quiz[][] quizSets = {
		new Quiz[] {
			new Quiz("sakit gigi", "mulut", "andi"),
			new Quiz("kelilipan", "mata", "sinta"),
			new Quiz("pilek", "hidung", "budi"),
			new Quiz("congek", "telinga", "rina"),
			new Quiz("gondongan", "pipi", "dewi")
		},
		new Quiz[] {
			new Quiz("maag", "perut", "joko"),
			new Quiz("pusing", "kepala", "lina"),
			new Quiz("keseleo", "kaki", "agus"),
			new Quiz("sesak napas", "dada", "maya"),
			new Quiz("kesemutan", "tangan", "yudi")
		}
	};

	public int getQuizCount(){
		return quizSets[0].Length + quizSets[1].Length;
	}

	public Quiz getRandomQuiz(int gameType){
		Quiz[] quizzes = quizSets[gameType];
		return quizzes[Random.Range(0, quizzes.Length)];
	}
}
