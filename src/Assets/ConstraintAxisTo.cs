/*
 * Names the target axes X, Y and Z as a serializable enum.
 */
using System;

[Serializable]
public enum ConstraintAxisTo{
		X,
		Y,
		Z

	}
