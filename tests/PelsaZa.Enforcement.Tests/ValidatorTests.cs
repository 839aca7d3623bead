/*
 * Calls the three validators directly, without any screen. It checks which flags each step method
 * raises on empty selections and that IsValid follows those flags. ValidationComplete turns true
 * only after every step of a validator has passed, and false again after an invalidate call. The
 * citation location step also depends on a setting and on the vehicle details the chosen location
 * demands.
 */
using System.Collections.Generic;
using System.IO;
using PelsaZa.Data.Model;
using PelsaZa.Enforcement.ViewModels;
using PelsaZa.Mobile.Services.Models;
using Xunit;

namespace PelsaZa.Enforcement.Tests
{
    public class ValidatorTests
    {
        /// <summary>
        /// Fills every field a citation step needs by default, with image bytes that are not empty.
        /// The block number and the vehicle make, color and style are left out, so the tests can
        /// add only what a location rule asks for.
        /// </summary>
        static IssueCitationSelections CompleteCitation() => new IssueCitationSelections
        {
            VehicleType = new Veh_Type_Ref(),
            Violations = new List<Cit_Violation_Codes_Ref> { new Cit_Violation_Codes_Ref() },
            Location = new Cit_Location_Ref(),
            ContextImage = new DatabaseImage { ImageBytes = new byte[] { 1 } },
            PlateImage = new DatabaseImage { ImageBytes = new byte[] { 2 } }
        };

        [Fact]
        public void IssueCitation_EachStepFailsOnItsMissingField_AndCompletesWhenAllPass()
        {
            var validator = new IssueCitationValidator(new FakeSettings());
            var empty = new IssueCitationSelections();
            Assert.True(validator.ValidateVehicle(empty).InvalidType);
            Assert.True(validator.ValidateCitation(empty).InvalidViolation);
            var location = validator.ValidateLocation(empty);
            // An empty selection fails only on the location itself; the block number is not
            // checked while the setting is unset.
            Assert.True(location.InvalidLocation && !location.IsValid && !location.InvalidBlockNumber);
            var images = validator.ValidateImages(empty);
            Assert.True(images.InvalidContextImage && images.InvalidPlateImage && !images.IsValid);

            var full = CompleteCitation();
            Assert.True(validator.ValidateVehicle(full).IsValid);
            Assert.True(validator.ValidateCitation(full).IsValid);
            Assert.True(validator.ValidateLocation(full).IsValid);
            // Three of the four steps have passed, so the citation is not complete until the
            // images step passes.
            Assert.False(validator.ValidationComplete);
            Assert.True(validator.ValidateImages(full).IsValid);
            Assert.True(validator.ValidationComplete);
            // Invalidating the citation step alone withdraws completeness, even though the other
            // steps passed.
            validator.InvalidateCitation();
            Assert.False(validator.ValidationComplete);
        }

        [Fact]
        public void IssueCitation_BlockNumberRequiredOnlyWithTheSetting()
        {
            var settings = new FakeSettings();
            var validator = new IssueCitationValidator(settings);
            var selections = CompleteCitation();
            Assert.True(validator.ValidateLocation(selections).IsValid);
            // The setting is changed after the validator was built and still applies on the next
            // call, because the validator reads it when it validates.
            settings.Values["RequireBlockNumber"] = true;
            var result = validator.ValidateLocation(selections);
            Assert.True(result.InvalidBlockNumber && !result.IsValid && !result.InvalidLocation);
            selections.BlockNumber = "1200";
            Assert.True(validator.ValidateLocation(selections).IsValid);
        }

        [Fact]
        public void IssueCitation_LocationRequiringVehicleDetails_FailsTheVehicleToo()
        {
            var validator = new IssueCitationValidator(new FakeSettings());
            var selections = CompleteCitation();
            // The location demands both make and style. The style is supplied on the next line,
            // the make is not.
            selections.Location = new Cit_Location_Ref { cit_loc_require_vehicle_make = true, cit_loc_require_vehicle_style = true };
            selections.VehicleStyle = new Veh_Style_Ref();
            validator.ValidateVehicle(selections);
            validator.ValidateCitation(selections);
            validator.ValidateImages(selections);

            var result = validator.ValidateLocation(selections);
            // The missing make shows on the location result as a vehicle failure, not a location
            // failure.
            Assert.True(result.InvalidVehicle && result.InvalidVehicleMake);
            Assert.False(result.InvalidVehicleStyle || result.InvalidVehicleColor || result.InvalidLocation);
            Assert.False(result.IsValid);

            selections.VehicleMake = new Veh_Make_Ref();
            Assert.True(validator.ValidateLocation(selections).IsValid);
            Assert.False(validator.ValidationComplete); // the vehicle must pass again
            validator.ValidateVehicle(selections);
            Assert.True(validator.ValidationComplete);
        }

        [Fact]
        public void Complaint_ContactNameRequired()
        {
            var validator = new ComplaintValidator();
            // A name made only of whitespace counts as missing.
            var selections = new ComplaintSelections { ContactName = " " };
            Assert.True(validator.ValidateContact(selections).InvalidContactName);
            Assert.False(validator.ValidationComplete);
            selections.ContactName = "Ann Lee";
            Assert.True(validator.ValidateContact(selections).IsValid);
            // Passing the contact step alone is enough here; no other complaint step had to be
            // validated for ValidationComplete to turn true.
            Assert.True(validator.ValidationComplete);
            validator.InvalidateContact();
            Assert.False(validator.ValidationComplete);
        }

        [Fact]
        public void MotorAssist_EachStepFailsOnEveryMissingField_AndCompletesWhenAllPass()
        {
            var validator = new MotorAssistValidator();
            var s = new MotorAssistSelections();
            var vehicle = validator.ValidateVehicle(s);
            // An empty selection sets every vehicle flag at once rather than stopping at the first
            // failure.
            Assert.True(vehicle.InvalidType && vehicle.InvalidVehicleMake && vehicle.InvalidVehicleModel
                && vehicle.InvalidVehicleColor && vehicle.InvalidVehicleStyle && !vehicle.IsValid);
            var customer = validator.ValidateCustomer(s);
            Assert.True(customer.InvalidCustomerType && customer.InvalidFirstName && customer.InvalidLastName
                && customer.InvalidPrimaryId && customer.InvalidSignature && !customer.IsValid);
            var service = validator.ValidateMotorAssist(s);
            Assert.True(service.InvalidService && service.InvalidLocation && !service.IsValid);

            s.VehicleType = new Veh_Type_Ref();
            s.VehicleMake = new Veh_Make_Ref();
            s.VehicleModel = new Veh_Model_Ref();
            s.VehicleColor = new Veh_Color_Ref();
            s.VehicleStyle = new Veh_Style_Ref();
            s.CustomerSubclassification = new Customer_Subclassification();
            s.FirstName = "Ann";
            s.LastName = "Lee";
            s.PrimaryId = "P100";
            // A stream of one byte is enough for the signature to count as present.
            s.Signature = new MemoryStream(new byte[] { 1 });
            s.Service = new MAPP_Type();
            s.Location = new Lots();
            Assert.True(validator.ValidateVehicle(s).IsValid);
            // A signature without the signer's name is not enough.
            Assert.True(validator.ValidateCustomer(s).InvalidSignature);
            s.SignersName = "Ann Lee";
            Assert.True(validator.ValidateCustomer(s).IsValid);
            Assert.True(validator.ValidateMotorAssist(s).IsValid);
            Assert.True(validator.ValidationComplete);
        }
    }
}
