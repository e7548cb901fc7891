/*
 * Exception carrying an optional message for a failed assertion check.
 */
using System;

class AssertFailureException : Exception {
	public AssertFailureException(){
	}
	public AssertFailureException (string message) : base(message){
	}
}
