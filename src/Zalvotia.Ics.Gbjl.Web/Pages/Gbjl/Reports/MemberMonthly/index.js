(function () {
    var table = document.getElementById('MemberMonthlyTable');
    var list = abp.table(table, {
        url: '/api/app/gbjl-report/member-monthly',
        filterForm: '#MemberMonthlyFilterForm',
        columns: [
            'memberName',
            'workDays',
            'recordCount',
            'totalSeconds'
        ]
    });
})();
