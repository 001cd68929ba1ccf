/*
 * Lists test results, each with a magnification, details, a pass, fail or not-available status,
 * and an optional last run time.
 */
using System;
using System.Collections.Generic;

namespace WebServices.DTO
{
	public enum TestResultStatus
	{
		Pass,
		Fail,
		NotAvailable
	}

	public class TestResultsDto
	{
		public TestResultsDto()
		{
			// Starts non-null so callers can Add at once.
			Results = new List<ResultInformationDto>();
		}

		public List<ResultInformationDto> Results { get; set; }
	}

	public class ResultInformationDto
	{
		public int Magnification { get; set; }

		public string ResultDetails { get; set; }

		public TestResultStatus Status { get; set; }

		public DateTimeOffset? LastRunDate { get; set; }
	}
}
