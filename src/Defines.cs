/*
 * Declares an empty class whose parameterless constructor does nothing.
 */
using UnityEngine;

public class Defines {

	public Defines() {
		
	}

}
