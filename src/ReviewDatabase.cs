/*
 * Keeps four fixed reviews and hands back one picked at random, so the same review can come up
 * twice in a row.
 */
using UnityEngine;

public class ReviewDatabase {
	private Review[] reviews = {
		new Review("gamenya seru banget, main sampai sakit perut beneran gara-gara ketawa", "dimas"),
		new Review("susah tapi bikin nagih", "ayu"),
		new Review("skor aku 12, ada yang bisa ngalahin?", "rizky"),
		new Review("cocok buat main bareng teman sambil nunggu dosen", "nadia")
	};

	public Review GetRandomReview(){
		// The integer Random.Range excludes its maximum, so indexes run from 0 to 3.
		return reviews[Random.Range(0, reviews.Length)];
	}
}
