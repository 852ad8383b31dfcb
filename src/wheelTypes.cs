/*
 * Declares four serializable wheel kinds, the same members as wheelType.
 */
using System;

[Serializable]
public enum wheelTypes
{
	Steer,
	SteerAndMotor,
	Motor,
	JustAWheel
}
