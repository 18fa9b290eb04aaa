/*
 * Enumeration of mapping kinds running from None at 0 to a final Count member, whose value of 14
 * equals the number of members before it.
 */
using System;
using Microsoft.Data.SqlClient;
using VelveRel.Draveza.Configuration;
using VelveRel.Draveza.Domain.Auto;
using VelveRel.Draveza.DravezaConfiguration;

namespace VelveRel.Draveza.DataMapping.Sql
{
	public enum MapperHelperEnum
	{
		None,
		Boolean,
		UInteger,
		Integer,
		Money,
		Date,
		DateNaissance,
		User,
		SystemStatus,
		IntTraduction,
		AccessKey,
		ExtendedBo,
		ExtendedArrayBo,
		ZipCity,
		Count
	}
}
