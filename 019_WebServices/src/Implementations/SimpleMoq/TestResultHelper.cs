/*
 * Builds a TestResultsDto with three random results, for x20, x10 and x04. Each result is pass,
 * fail or not available with equal odds. Pass and fail entries get the current local time and a
 * long detail text, which is built once when the type is first used. Not-available entries have no
 * run date and a short message instead.
 */
using System;
using System.Text;
using WebServices.DTO;

namespace WebServices.Implementations.SimpleMoq
{
    public static class TestResultHelper
    {
        public static TestResultsDto GetRandomTestResultsForTurret()
        {
            // A single generator serves all three results, so each one is drawn separately.
            var randomGen = new Random();

            var testResultsDto = new TestResultsDto();

            // Results come back in the fixed order x20, x10, x04, one entry each.
            testResultsDto.Results.Add(GetRandomResult(randomGen, ObjectiveMagnificationCode.x20));
            testResultsDto.Results.Add(GetRandomResult(randomGen, ObjectiveMagnificationCode.x10));
            testResultsDto.Results.Add(GetRandomResult(randomGen, ObjectiveMagnificationCode.x04));

            return testResultsDto;
        }

        private static ResultInformationDto GetRandomResult(Random randomGen, ObjectiveMagnificationCode magnification)
        {
	        // The upper bound is exclusive, giving 0 for Pass, 1 for Fail and 2 for NotAvailable.
	        var randomValue = randomGen.Next(0, 3);

	        if (randomValue < 1)
	        {
		        return new ResultInformationDto
		        {
			        Magnification = (int)magnification,
			        LastRunDate = DateTime.Now,
			        Status = TestResultStatus.Pass,
			        ResultDetails = $"{magnification} " + SPEEDY_RESULT_DETAILS
		        };
			}

	        if (randomValue < 2)
	        {
		        return new ResultInformationDto
		        {
			        Magnification = (int)magnification,
			        LastRunDate = DateTime.Now,
			        Status = TestResultStatus.Fail,
			        ResultDetails = $"{magnification} " + SPEEDY_RESULT_DETAILS
                };
	        }

	        // LastRunDate is left null here.
	        return new ResultInformationDto
	        {
		        Magnification = (int)magnification,
		        Status = TestResultStatus.NotAvailable,
		        ResultDetails = $"{magnification} No test results can be displayed here.\n\nUse the IncuCyte GUI to view the results of the last test."
	        };
        }

        private const string SONG_VERSE = "This is the song that never ends. Yes it goes on and on my friends. Some people started singing it not knowing what it was, and they'll continue singing it forever just because: \n\n";

        /// <summary>
        /// Built once and shared by every pass and fail result.
        /// </summary>
        private static readonly string SPEEDY_RESULT_DETAILS = BuildSpeedyResultDetails();

        private static string BuildSpeedyResultDetails()
        {
	        var builder = new StringBuilder();

	        // The number is appended with no space after it, so the text reads "1This is…" and
	        // runs through "40This is…".
	        for (var verse = 1; verse <= 40; verse++)
	        {
		        builder.Append(verse).Append(SONG_VERSE);
	        }

	        return builder.ToString();
        }
	}
}
