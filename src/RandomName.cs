/*
 * Serializable id with first and last name parts, both null until assigned.
 */
using System;
using System.Security;
using System.Security.Cryptography;

[Serializable]
public class RandomName
{
	public int Id;
	public string FirstName;
	public string LastName;
}
